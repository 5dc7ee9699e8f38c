/*
 * Handles a TOP-layer window for picking a race tab and then an actor for the test-battle
 * manager's current opponent data. Init builds the arms grid and routes its actor clicks to
 * _onClickArmsItem. It also wraps each race-tab mono in a tab item whose click selects that race.
 * On show, the window subscribes to the manager's data-change event, which is removed on hide. It
 * then selects the tab for a stored race id, or clicks the first tab when none is stored. Picking
 * a race writes the race id back to the manager, and data changes refill the grid. Picking an
 * actor stores it and quits the scene.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using Object = UnityEngine.Object;

public class WCGGGUIWndTestBattleArms : _ATALBasicUIWnd<WCGGGUIMonoTestBattleArms>
{
    #region 相应逻辑
    private static WCGGGUIWndTestBattleArms _g_instance = new WCGGGUIWndTestBattleArms();

    private System.Collections.Generic.List<WCGGGUIWndCommonRaceTabItem> _m_lRaceTabList;
    /// <summary>
    /// The single highlighted tab; null means none selected, which lets the next tab click go
    /// through.
    /// </summary>
    private WCGGGUIWndCommonRaceTabItem _m_wCurrentSelectRace;
    private WCGGGUIWndTestBattleArmsGrid _m_wTestBattleArmsGrid;
    private Action<WCGActorRefObj, WCGActorLevel> _m_dClickActorItem = null;
    #endregion

    protected WCGGGUIWndTestBattleArms()
        : base(EALUIWndLayer.TOP)
    {

    }

    public static WCGGGUIWndTestBattleArms instance
    {
        get
        {
            if (null == _g_instance)
            {
                _g_instance = new WCGGGUIWndTestBattleArms();
            }
            return _g_instance;
        }
    }

    public Action<WCGActorRefObj,WCGActorLevel> ClickActorItem
    {
        get
        {
            return _m_dClickActorItem;
        }
        set
        {
            _m_dClickActorItem = value;
        }
    }

    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoTestBattleArms.assetPath; }
    }
    protected override string _monoObjName
    {
        get { return WCGGGUIMonoTestBattleArms.objName; }
    }
    protected override ALResourceCore _resourceCore
    {
        get
        {
            return WCGGameResCore.instance;
        }
    }

    #region 相应界面事件
    protected override void _onShowWnd()
    {
        // Paired with the removal in _onHideWnd, so the grid follows data changes only while the
        // window is shown.
        WCGSingleton<WCGTestBattleOpMgr>.instance.onOpponentUIGroupOpDataChg += _onOpponentUIGroupOpDataChg;

        if (null != _m_wTestBattleArmsGrid)
        {
            _m_wTestBattleArmsGrid.showWnd();
        }

        OpponentUIGroupOpData _opData = WCGSingleton<WCGTestBattleOpMgr>.instance.CurrentOpData;
        if (null == _opData)
        {
            return;
        }
        // A positive raceId means a race was chosen before, so its tab is selected and the grid
        // filled for it directly.
        if (_opData.raceId > 0)
        {
            setActorRefObjList(_opData.raceId);
            if (null != _m_wTestBattleArmsGrid)
            {
                _m_wTestBattleArmsGrid.SetActorRefObjList(_opData.raceId);
            }
        }
        else
        {
            // With no race stored, the first tab is clicked so a race is chosen by default.
            if (_m_lRaceTabList.Count > 0)
            {
                _m_lRaceTabList[0].clickSelectButton();
            }
        }        
    }

    protected override void _onHideWnd()
    {
        WCGSingleton<WCGTestBattleOpMgr>.instance.onOpponentUIGroupOpDataChg -= _onOpponentUIGroupOpDataChg;
    }

    protected override void _onReset()
    {
        if(null != _m_wTestBattleArmsGrid)
        {
            _m_wTestBattleArmsGrid.resetWnd();
        }

        if (null != _m_lRaceTabList)
        {
            WCGGGUIWndCommonRaceTabItem _tmp = null;
            for (int i = 0; i < _m_lRaceTabList.Count; ++i)
            {
                _tmp = _m_lRaceTabList[i];
                if (null == _tmp)
                {
                    continue;
                }
                _tmp.resetWnd();
            }
        }
        // Clearing the selection lets the same tab be selected again after reset instead of being
        // ignored as a repeat click.
        _m_wCurrentSelectRace = null;
        _m_dClickActorItem = null;
    }

    protected override void _onDiscard()
    {
        if (null != _m_wTestBattleArmsGrid)
        {
            _m_wTestBattleArmsGrid.discard();
        }
        _m_wTestBattleArmsGrid = null;

        if (null != _m_lRaceTabList)
        {
            WCGGGUIWndCommonRaceTabItem _tmp = null;
            for (int i = 0; i < _m_lRaceTabList.Count; ++i)
            {
                _tmp = _m_lRaceTabList[i];
                if (null == _tmp)
                {
                    continue;
                }
                _tmp.discard();
            }
            // Tabs are discarded before the list is emptied and dropped.
            _m_lRaceTabList.Clear();
        }
        _m_lRaceTabList = null;

        _m_wCurrentSelectRace = null;
        _m_dClickActorItem = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
        if (null != wnd.armsGrid)
        {
            _m_wTestBattleArmsGrid = new WCGGGUIWndTestBattleArmsGrid(wnd.armsGrid);
        }

        if (null != _m_wTestBattleArmsGrid)
        {
            _m_wTestBattleArmsGrid.onClickActor = _onClickArmsItem;
        }

        //初始化族系tab列表
        if (null == _m_lRaceTabList)
        {
            // Kept across inits, so tab items from each init are appended to any already present.
            _m_lRaceTabList = new System.Collections.Generic.List<WCGGGUIWndCommonRaceTabItem>();
        }

        if (null != wnd.raceTabList)
        {
            WCGGGUIMonoCommonRaceTabItem _tabItem = null;
            for (int i = 0; i < wnd.raceTabList.Count; ++i)
            {
                _tabItem = wnd.raceTabList[i];
                if (null == _tabItem)
                {
                    continue;
                }
                WCGGGUIWndCommonRaceTabItem _newTabItem = new WCGGGUIWndCommonRaceTabItem(_tabItem);

                _m_lRaceTabList.Add(_newTabItem);

                // Tab clicks come back here with the tab item, going through the same selection
                // path as code-driven selection.
                _newTabItem.clickDelegate += _onClickSelectRaceTableItem;
            }

            _m_wCurrentSelectRace = null;
        }
    }
    #endregion

    /// <summary>
    /// 设置Actor引用资源列表
    /// </summary>
    public void setActorRefObjList(long _raceID)
    {
        WCGGGUIWndCommonRaceTabItem _tmp = null;
        for (int i = 0; i < _m_lRaceTabList.Count; ++i)
        {
            _tmp = _m_lRaceTabList[i];
            if (null == _tmp)
            {
                continue;
            }
            if (_raceID == _tmp.wnd.raceId)
            {
                _onClickSelectRaceTableItem(_tmp);
                return;
            }
        }
    }

    /// <summary>
    /// Ignores null and a click on the tab already selected. Otherwise it unhighlights the old tab,
    /// highlights the new one, and stores its raceId in the manager's current data.
    /// </summary>
    public void _onClickSelectRaceTableItem(WCGGGUIWndCommonRaceTabItem _tabItem)
    {
        if(null == _tabItem || _m_wCurrentSelectRace == _tabItem)
        {
            return;
        }
        if (null != _m_wCurrentSelectRace)
        {
            _m_wCurrentSelectRace.setSelected(false);
        }
        _m_wCurrentSelectRace = _tabItem;
        _m_wCurrentSelectRace.setSelected(true);
        WCGSingleton<WCGTestBattleOpMgr>.instance.setRaceId(WCGSingleton<WCGTestBattleOpMgr>.instance.CurrentOpData,_m_wCurrentSelectRace.wnd.raceId);
    }

    /// <summary>
    /// Receives the actor and level from the grid's click; with no current data the click is
    /// dropped.
    /// </summary>
    private void _onClickArmsItem(WCGActorRefObj _actorRefObj, int _level)
    {
        OpponentUIGroupOpData _opData = WCGSingleton<WCGTestBattleOpMgr>.instance.CurrentOpData;
        if (null == _opData)
        {
            return;
        }
        //设置是否配置tge
        WCGSingleton<WCGTestBattleOpMgr>.instance.initTgeState(_opData);

        WCGSingleton<WCGTestBattleOpMgr>.instance.setActor(_opData, _actorRefObj,_level);
        // Closing the scene follows storing the pick, so one actor choice ends the selection.
        WCGGUIAddSceneTestBattleArms.instance.quitScene();
    }

    /// <summary>
    /// A null payload or non-positive raceId leaves the grid unchanged; the grid itself also skips
    /// a race it already shows.
    /// </summary>
    private void _onOpponentUIGroupOpDataChg(OpponentUIGroupOpData _opData)
    {
        if (null == _opData)
        {
            return;
        }
        if (_opData.raceId > 0
            && null != _m_wTestBattleArmsGrid)
        {
            _m_wTestBattleArmsGrid.SetActorRefObjList(_opData.raceId);
        }
    }
}
