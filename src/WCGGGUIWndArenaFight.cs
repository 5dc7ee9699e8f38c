/*
 * Singleton arena fight window. Once its view loads, it binds the return and custom-battle
 * buttons, wraps each non-null dungeon button so that a click reports a matching type, and wraps
 * the multi-fight panel; reset and discard forward to these wrappers. Picking the 1v1 type rolls
 * back the UI and requests a normal match on that type's default dungeon. The custom-battle button
 * opens the ready view when the camp list is non-empty and the room list otherwise, each only when
 * the stage allows that view.
 */
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndArenaFight : _AWCGGGUIBasicWnd<WCGGGUIMonoArenaFight>
{
    private List<WCGGGUIWndMatchDungeon> _m_lDungeonItemList;
    private WCGGGUIWndMatchMulti _m_wTeamDungeon;

    // ========== construct ==========
    protected WCGGGUIWndArenaFight() : base(EALUIWndLayer.NORMAL)
    {
    }

    // ========== function ==========
    public static WCGGGUIWndArenaFight instance
    {
        get
        {
            if (null == _g_instance)
            {
                _g_instance = new WCGGGUIWndArenaFight();
            }

            return _g_instance;
        }
    }

    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoArenaFight.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGGGUIMonoArenaFight.objName; }
    }

    protected override GarvaFen.ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }

    protected override void _onShowWnd()
    {
        _refreshWindow();
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
        if (null != _m_lDungeonItemList)
        {
            for (int i = 0; i < _m_lDungeonItemList.Count; i++)
            {
                _m_lDungeonItemList[i].resetWnd();
            }
        }

        if (_m_wTeamDungeon != null)
        {
            _m_wTeamDungeon.resetWnd();
        }
    }

    protected override void _onDiscard()
    {
        if (null != _m_lDungeonItemList)
        {
            for (int i = 0; i < _m_lDungeonItemList.Count; i++)
            {
                _m_lDungeonItemList[i].discard();
            }

            _m_lDungeonItemList.Clear();
        }

        if (_m_wTeamDungeon != null)
        {
            _m_wTeamDungeon.discard();
        }

        _m_wTeamDungeon = null;
    }

    /// <summary>
    /// With no view, nothing is bound and the dungeon list stays null; reset and discard check for
    /// that.
    /// </summary>
    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
        
        ALUGUICommon.combineBtnClick(wnd.btnReturn, OnClickReturnBtn);

        ALUGUICommon.combineBtnClick(wnd.customBattleBtn, OnClickCustomBattleBtn);

        _m_lDungeonItemList = new List<WCGGGUIWndMatchDungeon>();
        if (null != wnd.btnFightList)
        {
            WCGGGUIWndMatchDungeon tempDungeons = null;
            WCGGGUIMonoMatchDungeon tempDungoenMonos = null;
            for (int i = 0; i < wnd.btnFightList.Count; i++)
            {
                tempDungoenMonos = wnd.btnFightList[i];
                if(null == tempDungoenMonos)
                {
                    continue;
                }
                tempDungeons = new WCGGGUIWndMatchDungeon(tempDungoenMonos);
                // Every dungeon wrapper reports its matching type to the same handler.
                tempDungeons.clickDelegate += _onClickSelectButton;
                _m_lDungeonItemList.Add(tempDungeons);
            }
        }
        
        if (null != wnd.monoMultiFight)
        {
            _m_wTeamDungeon = new WCGGGUIWndMatchMulti(wnd.monoMultiFight);
        }
    }

    private void _refreshWindow()
    {
    }

    // 点击返回按钮
    private void OnClickReturnBtn(GameObject obj)
    {
        WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
    }

    private void _onClickSelectButton(EWCGMatchingType _matchType)
    {
        // Other matching types are ignored. The UI rollback happens before the match request is
        // sent.
        if (_matchType == EWCGMatchingType.LABER_1VS1)
        {
            WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
            // matchBaseInfoMap is keyed by the matching type's int value.
            WCGGSClientListener.sendMsgByLog(WCGGSWriter_002_MatchOp.make_001_ReqStartNormalMatch( WCGSingleton<WCGRefCoreMgr>.instance.matchBaseInfoMap.getRef((int)_matchType).default_dungeon ));
        }
    }

    private void OnClickCustomBattleBtn(GameObject obj)
    {
        // If camps exist but the ready view is not enabled, the second branch also fails because
        // it requires an empty camp list, so the click does nothing.
        if (WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.campList.Count > 0
            && _checkClickEnable(EWCGUIViewType.CUSTON_BATTLE_VIEWTYPE_READY))
        {
            WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIWndQueueCustomBattleReadyNode());
        }
        else if (WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.campList.Count == 0
            && _checkClickEnable(EWCGUIViewType.CUSTON_BATTLE_VIEWTYPE_ROOM_LIST))
        {
            WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIWndQueueMainReuseNode(EWCGUIViewType.CUSTON_BATTLE_VIEWTYPE_ROOM_LIST));
        }
    }

    private bool _checkClickEnable(EWCGUIViewType _wndType)
    {
        return WCGGStageMain.instance.judgeViewEnterEnable(_wndType);
    }

    /// <summary>
    /// Built by the static initializer; instance returns this object.
    /// </summary>
    private static WCGGGUIWndArenaFight _g_instance = new WCGGGUIWndArenaFight();
}
