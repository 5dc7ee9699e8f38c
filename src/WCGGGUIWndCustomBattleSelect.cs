/*
 * Shows the custom-battle map choice screen, whose only logic is wired in _onWndInitDone. The back
 * button runs the custom battle scene's back action. Each non-null entry of the mono's match
 * button list is wrapped in a dungeon item whose click sends a create-team request with that
 * dungeon's id. The ready window hides this one when it is shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIWndCustomBattleSelect : GarvaFen._ATALBasicUIWnd<WCGGGUIMonoCustomBattleSelect>
{
    /// <summary>
    /// Created by the static initializer; the instance getter only recreates it if it has become
    /// null.
    /// </summary>
    private static WCGGGUIWndCustomBattleSelect _g_instance = new WCGGGUIWndCustomBattleSelect();

    public WCGGGUIWndCustomBattleSelect()
        : base(GarvaFen.EALUIWndLayer.NORMAL)
    { }

    public static WCGGGUIWndCustomBattleSelect instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIWndCustomBattleSelect();
            }

            return _g_instance;
        }
    }

    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoCustomBattleSelect.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGGGUIMonoCustomBattleSelect.objName; }
    }

    protected override GarvaFen.ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }

    protected override void _onDiscard()
    {

    }

    protected override void _onHideWnd()
    {

    }

    protected override void _onReset()
    {

    }

    protected override void _onShowWnd()
    {

    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        GarvaFen.ALUGUICommon.combineBtnClick(wnd.backBtn, _onClickBackBtn);

        if (wnd.matchBtnList != null)
        {
            WCGGGUIWndDungeonItem matchBtn = null;
            WCGGGUIMonoBaseDungeonItem _itemObj = null;

            for (int i = 0; i < wnd.matchBtnList.Count; i++)
            {
                _itemObj = wnd.matchBtnList[i];

                if (_itemObj == null)
                    continue;

                // Clicks on each wrapper reach _onClickCustomBattle through its click delegate,
                // and the wrapper itself is not stored here.
                matchBtn = new WCGGGUIWndDungeonItem(_itemObj);
                matchBtn.clickDelegate += _onClickCustomBattle;
            }
        }

    }

    private void _onClickBackBtn(GameObject _obj)
    {
        _ATWCGBasicUIScene<WCGGUISceneCustomBattle>.instance.executeBackAction();
    }

    private void _onClickCustomBattle(WCGGUIDungeonInfo _dungeonInfo, WCGMapRefObj _mapRefObj, WCGDungeonRefObj _dungeonRefObj)
    {
        // Only the dungeon id is sent; the map and dungeon reference objects are not used.
        WCGSingleton<WCGCustomBattleProtocolMgr>.instance.sendCreatCustomTeamMsg(_dungeonInfo.dungeonId);
    }
}
