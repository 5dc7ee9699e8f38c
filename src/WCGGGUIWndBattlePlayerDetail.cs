/*
 * A singleton battle window that shows the players of two camps side by side, one grid per camp.
 * The first show calls init, which sorts the battle's camps into left and right and gives each
 * grid its camp. Every show then refreshes item data and subscribes to the voice-setting change
 * event, which reruns init; hiding unsubscribes. Reset and discard pass down to both grids, and
 * refreshWnd passes the state refresh to them.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIWndBattlePlayerDetail : _AWCGGGUIBasicWnd<WCGGGUIMonoBattlePlayerDetail>
{
    private bool _m_bIsInit;
    private WCGGGUIWndBattlePlayerDetailGrid _m_wLeftCampTeam;
    private WCGGGUIWndBattlePlayerDetailGrid _m_wRightCampTeam;
    private WCGCampObj _m_lLeftCamp;
    private WCGCampObj _m_lRightCamp;

    private static WCGGGUIWndBattlePlayerDetail _g_instance = new WCGGGUIWndBattlePlayerDetail();

    protected WCGGGUIWndBattlePlayerDetail() :base(GarvaFen.EALUIWndLayer.NORMAL)
    { }

    public static WCGGGUIWndBattlePlayerDetail instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIWndBattlePlayerDetail();
            }

            return _g_instance;
        }
    }

    protected override string _monoAssetPath
    {
        get
        {
            return WCGGGUIMonoBattlePlayerDetail.assetPath;
        }
    }

    protected override string _monoObjName
    {
        get
        {
            return WCGGGUIMonoBattlePlayerDetail.objName;
        }
    }

    protected override ALResourceCore _resourceCore
    {
        get
        {
            return WCGGameResCore.instance;
        }
    }

    protected override void _onShowWnd()
    {
        if (!_m_bIsInit)
        {
            init();
        }

        if (_m_wLeftCampTeam != null)
        {
            _m_wLeftCampTeam.refreshAllItemData();
        }

        if (_m_wRightCampTeam != null)
        {
            _m_wRightCampTeam.refreshAllItemData();
        }

        //-------------- 监听玩家语音设置改变事件
        _AWCGGStageBattle.instance.BattleMgr.BattleInfo.onPlayerVoiceSettingChg +=
            new System.Action(PlayerVoiceSettingChg);
    }

    /// <summary>
    /// Each show adds a fresh delegate and this removes a fresh one; removal matches by target and
    /// method, so a show–hide pair leaves no listener behind.
    /// </summary>
    protected override void _onHideWnd()
    {
        //-------------- 移除玩家语音设置改变事件监听
        _AWCGGStageBattle.instance.BattleMgr.BattleInfo.onPlayerVoiceSettingChg -=
            new System.Action(PlayerVoiceSettingChg);
    }

    protected override void _onReset()
    {
        if (_m_wLeftCampTeam != null)
        {
            _m_wLeftCampTeam.resetWnd();
        }

        if (_m_wRightCampTeam != null)
        {
            _m_wRightCampTeam.resetWnd();
        }
    }

    protected override void _onDiscard()
    {
        if (_m_wLeftCampTeam != null)
        {
            _m_wLeftCampTeam.discard();
        }
        _m_wLeftCampTeam = null;

        if (_m_wRightCampTeam != null)
        {
            _m_wRightCampTeam.discard();
        }
        _m_wRightCampTeam = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        if (wnd.monoTeamGrid_self != null)
        {
            _m_wLeftCampTeam = new WCGGGUIWndBattlePlayerDetailGrid(wnd.monoTeamGrid_self);
        }

        if (wnd.monoTeamGrid_enemy != null)
        {
            _m_wRightCampTeam = new WCGGGUIWndBattlePlayerDetailGrid(wnd.monoTeamGrid_enemy);
        }

        ALUGUICommon.combineBtnClick(wnd.closeBtn, _onCloseBtnClick);

        // The grids now exist but hold no camps; the next show runs init to fill them.
        _m_bIsInit = false;
    }

    public void init()
    {
        // Camps are chosen before the flag is set and before the grids are filled, since
        // setOpponentList reads the chosen fields.
        classifyCampGroup();

        _m_bIsInit = true;

        if (_m_wLeftCampTeam != null)
        {
            _m_wLeftCampTeam.setOpponentList(_m_lLeftCamp);
        }

        if (_m_wRightCampTeam != null)
        {
            _m_wRightCampTeam.setOpponentList(_m_lRightCamp);
        }
    }

    private void _onCloseBtnClick(GameObject _go)
    {
        hideWnd();
    }

    public void classifyCampGroup()
    {
        // Only the first two camps with a group list are taken: the first goes left, the second
        // right, and the loop then stops.
        _m_lLeftCamp = null;
        _m_lRightCamp = null;
        for(int indexI = 0; indexI < _AWCGGStageBattle.instance.BattleMgr.CamObjCount; ++indexI)
        {
            WCGCampObj cObj = _AWCGGStageBattle.instance.BattleMgr.getCamObj(indexI);
            if (cObj == null || cObj.group_list == null)
            {
                continue;
            }

            if (_m_lLeftCamp == null)
            {
                _m_lLeftCamp = cObj;
            }
            else
            {
                _m_lRightCamp = cObj;
                break;
            }
        }

        // With both camps found, they swap if the right one is the player's own camp, which puts
        // the own camp on the left. For example, camps A and B with the player in B give left B
        // and right A.
        if (_m_lLeftCamp != null && _m_lRightCamp != null)
        {
            WCGCampObj _tempObj = null;
            if (_AWCGGStageBattle.instance.BattleMgr.checkSelfCam(_m_lRightCamp.camp_id))
            {
                _tempObj = _m_lLeftCamp;
                _m_lLeftCamp = _m_lRightCamp;
                _m_lRightCamp = _tempObj;
            }
        }
    }

    public void refreshViewWithWndType()
    {
        // Makes visibility follow the battle's enable rule for this window type: shown when
        // enabled and hidden, hidden when disabled and shown, otherwise left as is.
        if (_AWCGGStageBattle.instance.BattleMgr.judgeWndEnable(EWCGWndType.BATTLE_PLAYER_DETAIL_UI) && !isShow)
        {
            showWnd();
        }
        else if (!_AWCGGStageBattle.instance.BattleMgr.judgeWndEnable(EWCGWndType.BATTLE_PLAYER_DETAIL_UI) && isShow)
        {
            hideWnd();
        }
    }

    /// <summary>
    /// 玩家语音设置改变事件
    /// </summary>
    private void PlayerVoiceSettingChg()
    {
        // A voice-setting change re-sorts the camps and refills both grids, which rebinds every
        // shown row.
        init();
    }

    public Color getColor(int _groupID)
    {
        if (wnd == null)
        {
            return Color.white;
        }

        // The colour comes from the view, which is told whether the group belongs to the player's
        // own camp; with no view it is white.
        return wnd.getColor(_groupID, _AWCGGStageBattle.instance.BattleMgr.SelfTeam.campInfo.campObj.group_list.Contains(_groupID));
    }

    public void refreshWnd()
    {
        if (_m_wLeftCampTeam != null)
        {
            _m_wLeftCampTeam.refreshWnd();
        }

        if (_m_wRightCampTeam != null)
        {
            _m_wRightCampTeam.refreshWnd();
        }
    }
}
