/*
 * Runs the in-battle pause menu: exit, continue, resync and surrender buttons, each of which
 * closes the menu's addition scene before acting. Surrender is gated by a cooldown. Each call to
 * refreshSurrenderCDTime compares the own camp's surrender time with the battle's logic time,
 * records the outcome in _m_bIsSurrender and counts the remaining seconds on a label. The
 * surrender handler acts only once that state says the cooldown is over.
 */
using UnityEngine;

using GarvaFen;

public class WCGGGUIWndBattleMenu : _ATALBasicUIWnd<WCGGGUIMonoBattleMenu> {
    protected override string _monoAssetPath {
        get {
            return WCGGGUIMonoBattleMenu.assetPath;
        }
    }

    protected override string _monoObjName {
        get {
            return WCGGGUIMonoBattleMenu.objName;
        }
    }

    protected override ALResourceCore _resourceCore {
        get {
            return WCGGameResCore.instance;
        }
    }

    #region Singleton
    /// <summary>
    /// Created by the static initializer; the getter's null check still rebuilds it if the field is
    /// null.
    /// </summary>
    private static WCGGGUIWndBattleMenu _g_instance = new WCGGGUIWndBattleMenu();

    public static WCGGGUIWndBattleMenu instance {
        get {
            if (_g_instance == null) {
                _g_instance = new WCGGGUIWndBattleMenu();
            }

            return _g_instance;
        }
    }

    protected WCGGGUIWndBattleMenu() : base(EALUIWndLayer.ADDITION) { }
    #endregion

    /// <summary>
    /// Surrender state: 0 before the first refresh, 1 once the cooldown has ended, 2 while it is
    /// still running.
    /// </summary>
    private byte _m_bIsSurrender = 0;
    private long _m_iLastTime;
    private long _m_icurTime;

    protected override void _onShowWnd() {

    }

    protected override void _onHideWnd() {

    }

    protected override void _onReset() {

    }

    protected override void _onDiscard() {

    }

    protected override void _onWndInitDone() {
        ALUGUICommon.combineBtnClick(wnd.exitBattleBtn, _onExitBattleBtnClick);
        ALUGUICommon.combineBtnClick(wnd.continueBattleBtn, _onContinueBattleBtnClick);
        ALUGUICommon.combineBtnClick(wnd.reSyncBattleBtn, _onReSyncBattleBtnBtnClick);
        ALUGUICommon.combineBtnClick(wnd.surrenderBtn, _onSurrenderBtnClick);
        
        // The disabled overlay is shown unless surrender is already available.
        ALUGUICommon.setGameObjEnable(wnd.isDisableSurrenderBtn, _m_bIsSurrender != 1);

        // The exit button is hidden when the stage's Check flag is set.
        ALUGUICommon.setGameObjEnable(wnd.exitBattleBtn, !_AWCGGStageBattle.instance.Check);
    }

    /// <summary>
    /// The menu scene is closed before quitting the battle.
    /// </summary>
    void _onExitBattleBtnClick(GameObject _go) {
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBattleMenu>.instance.quitScene();
        _AWCGGStageBattle.instance.QuitBattle();
    }

    void _onContinueBattleBtnClick(GameObject _go) {
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBattleMenu>.instance.quitScene();
    }

    void _onReSyncBattleBtnBtnClick(GameObject _go) {
        // Resync exists only on the normal battle stage; any other stage just closes the menu and
        // shows a message.
        if (_AWCGGStageBattle.instance is WCGGStageBattleNormal) {
            ((WCGGStageBattleNormal)_AWCGGStageBattle.instance).reSyncBattleInfo();
            _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBattleMenu>.instance.quitScene();
        }
        else {
            _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBattleMenu>.instance.quitScene();
            WCGPMesMgr.instance.showOneBtnMes("You are not in a battle Stage!", "Confirm", null);
        }
    }

    void _onSurrenderBtnClick(GameObject _go) {
        if (_AWCGGStageBattle.instance is WCGGStageBattleNormal) {
            // Clicks in state 0 or 2 are ignored and the menu stays open.
            if (_m_bIsSurrender != 1)
                return;

            _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBattleMenu>.instance.quitScene();
            WCGSingleton<WCGPlayerOperationMgr>.instance.AddOperation(new SurrenderPlayerOp());
        }
        else {
            _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBattleMenu>.instance.quitScene();
            WCGPMesMgr.instance.showOneBtnMes("You are not in a battle Stage!", "Confirm", null);
        }
    }

    public void refreshSurrenderCDTime() {
        // Does nothing while the window is hidden or not built.
        if (!isShow || null == wnd)
            return;

        long cdTime = _AWCGGStageBattle.instance.BattleMgr.SelfTeam.campInfo.getSurrenderCDTime() - _AWCGGStageBattle.instance.BattleMgr._logicTimeMS;
        // The first call with the cooldown over moves to state 1 and swaps the overlay for the
        // real button. The first call with time left moves to state 2 and shows the overlay
        // without writing the label.
        if (cdTime <= 0 && _m_bIsSurrender != 1) {
            _m_bIsSurrender = 1;

            ALUGUICommon.setGameObjDisable(wnd.isDisableSurrenderBtn);
            ALUGUICommon.setGameObjEnable(wnd.surrenderBtn);
        }
        else if (cdTime > 0 && _m_bIsSurrender != 2) {
            _m_bIsSurrender = 2;

            ALUGUICommon.setGameObjEnable(wnd.isDisableSurrenderBtn, _m_bIsSurrender != 1);
        }
        else if(cdTime > 0) {
            _m_icurTime =  cdTime / 1000;
            if (_m_iLastTime != _m_icurTime) {
                _m_iLastTime = _m_icurTime;
                ALUGUICommon.setLabelTxt(wnd.surrenderCDTimeTxt,_m_iLastTime);
            }
        }
    }
}
