/*
 * A singleton bar on the normal layer with a toggle that mirrors the battle manager's
 * auto-resurrect flag. Init copies the current flag into the toggle and binds click, long-press
 * and press handlers to the button. A click asks the battle manager for the opposite of the
 * toggle's current state. The toggle itself changes only through the onAutoResurrectChg event,
 * which is hooked while the bar is shown. A long press opens a text tooltip, and releasing the
 * button hides it.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIWndBattleAutoResurrectActorBar : _ATALBasicUIWnd<WCGGGUIMonoBattleAutoResurrectActorBar> {
    /// <summary>
    /// This instance is created lazily on first access, and the constructor is public.
    /// </summary>
    private static WCGGGUIWndBattleAutoResurrectActorBar _g_instance = null;
    public WCGGGUIWndBattleAutoResurrectActorBar() : base(EALUIWndLayer.NORMAL) {

    }
    public static WCGGGUIWndBattleAutoResurrectActorBar instance {
        get {
            if (_g_instance == null) {
                _g_instance = new WCGGGUIWndBattleAutoResurrectActorBar();
            }

            return _g_instance;
        }
    }
    override protected string _monoAssetPath {
        get { return WCGGGUIMonoBattleAutoResurrectActorBar.assetPath; }
    }

    override protected string _monoObjName {
        get { return WCGGGUIMonoBattleAutoResurrectActorBar.objName; }
    }

    override protected ALResourceCore _resourceCore {
        get {
            return WCGGameResCore.instance;
        }
    }

    override protected void _onDiscard() {

    }

    override protected void _onHideWnd() {
        if (_AWCGGStageBattle.instance != null) {
            _AWCGGStageBattle.instance.BattleMgr.onAutoResurrectChg -= _onAutoResurrectChg;
        }
    }

    override protected void _onReset() {

    }

    override protected void _onShowWnd() {
        // This is added on show and removed on hide, so the toggle follows the flag only while the
        // bar is visible.
        _AWCGGStageBattle.instance.BattleMgr.onAutoResurrectChg += _onAutoResurrectChg;
    }

    override protected void _onWndInitDone() {
        if (null == wnd) {
            return;
        }

        if (null != wnd.openAutoResurrectActorTge) {
            wnd.openAutoResurrectActorTge.isOn = _AWCGGStageBattle.instance.BattleMgr.isAutoResurrectActor;
        }

        ALUGUICommon.combineBtnClick(wnd.autoResurrectActorBtn, _onClickAutoResurrectActorButton);
        ALUGUICommon.combineBtnLongPress(wnd.autoResurrectActorBtn, _onLongPressUseButton);
        ALUGUICommon.combineBtnPress(wnd.autoResurrectActorBtn, _onPressTip);
    }

    private void _onClickAutoResurrectActorButton(GameObject _go) {
        if (null == wnd || null == wnd.openAutoResurrectActorTge) {
            return;
        }

        // The click does not flip the toggle itself. For example, with the toggle on, false is
        // requested, and the toggle turns off only when the change event delivers false.
        _AWCGGStageBattle.instance.BattleMgr.setAutoResurrectState(!wnd.openAutoResurrectActorTge.isOn);
    }

    private void _onLongPressUseButton() {
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneActorToolTip>.instance.showTextToolTip("#*autoresurrecttip");
    }

    /// <summary>
    /// The press callback runs on both press and release. Only the release acts, and it hides the
    /// tooltip only if the tooltip scene is currently entered.
    /// </summary>
    private void _onPressTip(bool _press, UnityEngine.EventSystems.PointerEventData _pressInfo) {
        if (false == _press) {
            if (_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneActorToolTip>.instance.isEntered) {
                _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneActorToolTip>.instance.hideTip();
            }

        }
    }

    private void _onAutoResurrectChg(bool _isAuto) {
        if (null == wnd || null == wnd.openAutoResurrectActorTge) {
            return;
        }

        wnd.openAutoResurrectActorTge.isOn = _isAuto;
    }

}
