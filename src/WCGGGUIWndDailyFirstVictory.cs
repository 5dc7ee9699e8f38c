/*
 * Shows a singleton popup with the daily first-win rewards and the player's claim state. While the
 * window is shown it listens to the time-refresh manager's reward-change event. Each event
 * re-reads DailyFirstWinInfo, closes the window through the UI queue once the state is REWARDED,
 * and redraws. _showData uses the info's Level as the key into the exp-level table, fills the
 * reward grid from that row's daily first-win reward id, and enables only the state objects that
 * match the current state. The get button only sends the claim request; the display changes when
 * the event comes back.
 */
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;

///<summary>每日首胜奖励wnd</summary>
public class WCGGGUIWndDailyFirstVictory : _AWCGGGUIBasicWnd<WCGGGUIMonoDailyFirstVictory>
{
    /// <summary>
    /// Created eagerly; the getter rebuilds it only if the field has been set to null.
    /// </summary>
    private static WCGGGUIWndDailyFirstVictory _g_instance = new WCGGGUIWndDailyFirstVictory();

    private WCGGGUIWndTaskRewardGrid            _m_wGridWnd;

    private long                                _m_lMyFirstDailyVictoryRewardId;

    //方法

    protected WCGGGUIWndDailyFirstVictory() : base(GarvaFen.EALUIWndLayer.NORMAL)
    {
    }

    public static WCGGGUIWndDailyFirstVictory instance
    {
        get
        {
            if (null == _g_instance) _g_instance = new WCGGGUIWndDailyFirstVictory();

            return _g_instance;
        }
    }

    //重载属性

    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoDailyFirstVictory.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGGGUIMonoDailyFirstVictory.objName; }
    }

    protected override ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }

    //重载方法

    protected override void _onShowWnd()
    {
        // Paired with the unsubscribe in _onHideWnd, so a hidden window ignores reward changes.
        WCGSingleton<WCGClientTimeRefrshEventMgr>.instance.AcFirstWinRewardChg += _refreshStateWhenShow;
        _showData();
    }

    protected override void _onHideWnd()
    {
        WCGSingleton<WCGClientTimeRefrshEventMgr>.instance.AcFirstWinRewardChg -= _refreshStateWhenShow;
    }

    protected override void _onReset()
    {
        if (_m_wGridWnd != null)
        {
            _m_wGridWnd.resetWnd();
        }
    }

    protected override void _onDiscard()
    {
        if (_m_wGridWnd != null)
        {
            _m_wGridWnd.discard();
        }

        _m_wGridWnd = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd) return;

        if (wnd.monoGrid != null)
            _m_wGridWnd = new WCGGGUIWndTaskRewardGrid(wnd.monoGrid);

        ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickCloseBtn);
        ALUGUICommon.combineBtnClick(wnd.btnGet, _onClickGetRewardBtn);
        _m_lMyFirstDailyVictoryRewardId = 0;
    }

    private void _refreshStateWhenShow()
    {
        TimeRefreshDailyFirstWinStateInfo tempCurInfo = WCGSingleton<WCGClientTimeRefrshEventMgr>.instance.DailyFirstWinInfo;
        if (tempCurInfo != null && tempCurInfo.State == EWCGDailyFirstWinState.REWARDED)
        {
            // The rollback closes the window, but the data is still redrawn below.
            WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
        }
        _showData();
    }
    //逻辑

    private void _showData()
    {
        // Without a grid nothing is drawn, including the state objects further down.
        if (_m_wGridWnd == null)
            return;

        TimeRefreshDailyFirstWinStateInfo tempCurInfo = WCGSingleton<WCGClientTimeRefrshEventMgr>.instance.DailyFirstWinInfo;

        if (tempCurInfo == null)
            return;

        // Level is the key into expLevelMap, so the rewards follow the player's level row.
        _m_lMyFirstDailyVictoryRewardId = tempCurInfo.Level;
        WCGExplevelRefObj tempExpObj = WCGSingleton<WCGRefCoreMgr>.instance.expLevelMap.getRef(_m_lMyFirstDailyVictoryRewardId);
        // If no row is found, the grid keeps its previous items while the state objects are still
        // updated.
        if (tempExpObj != null)
        {
            List<ItemShowData> tempRewardInfoList = new List<ItemShowData>();

            ItemShowData.findItemList(tempExpObj.daily_first_win_reward_id, tempRewardInfoList);
            _m_wGridWnd.setItemList(false, tempRewardInfoList.ToArray());
        }

        if (wnd.goStateShowList != null)
        {
            for (int i = 0; i < wnd.goStateShowList.Count; i++)
            {
                // Every entry whose state equals the current one is enabled, and all others are
                // disabled.
                ALUGUICommon.setGameObjEnable(wnd.goStateShowList[i].goShow, wnd.goStateShowList[i].state == tempCurInfo.State);
            }
        }
    }

    //事件
    private void _onClickCloseBtn(GameObject _go)
    {
        WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
    }


    private void _onClickGetRewardBtn(GameObject _go)
    {
        // Changes nothing locally; the display refreshes through AcFirstWinRewardChg.
        WCGSingleton<WCGClientTimeRefrshEventMgr>.instance.ReqFetchDailyFirstWinReward();
    }
}
