/*
 * Singleton window describing one dungeon: icon, name, map size, type, how-to-play text,
 * applicable description blocks, team skills grouped by skill class, and creeps points.
 * _onWndInitDone builds wrappers for whichever child parts the mono provides, along with the class
 * tabs and teamSkillMap. setDungeonDetail then fills the labels and calls _showTeamSkillTabList
 * and _showCreepsPointList. Tab clicks go through _onSetSelectTab, which refreshes the skill icon
 * grid with that class's list.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using GarvaFen;

public class WCGGGUIWndDungeonDetail : _AWCGGGUIBasicWnd<WCGGGUIMonoDungeonDetail>
{
    #region Tab Cpntrol
    /// <summary>
    /// Toggle tab tied to one team skill class; a select click passes the tab itself to
    /// clickSelectDelegate.
    /// </summary>
    public class WCGGGUITeamSkillClassTab : _ATWCGGGUIWndToggleItem<WCGGGUIMonoCommonToggle>
    {
        private EWCGTeamSkillClass _m_eTabType;

        public Action<WCGGGUITeamSkillClassTab> clickSelectDelegate;

        public WCGGGUITeamSkillClassTab(WCGGGUIMonoCommonToggle _wnd, EWCGTeamSkillClass _tabType)
            : base(_wnd)
        {
            _m_eTabType = _tabType;
        }

        public EWCGTeamSkillClass tabType
        {
            get
            {
                return _m_eTabType;
            }
        }

        protected override void _onClickSelectButton(GameObject _go)
        {
            if (null != clickSelectDelegate)
            {
                clickSelectDelegate(this);
            }
        }
    }
    #endregion

    private WCGGuiWndTexture _m_wtIconWnd;
    private WCGGGUIWndDungeonCreepsPointGrid _m_wCreepsPointGrid;
    private WCGGGUIWndDungeonTeamSkillGrid _m_wTeamSkillIconGrid;
    /// <summary>
    /// Built from the mono's tab list in _onWndInitDone, skipping entries that have no mono tab.
    /// </summary>
    private List<WCGGGUITeamSkillClassTab> _m_lTeamSkillClassTabList;
    /// <summary>
    /// The currently selected tab; it is null after every show or hide.
    /// </summary>
    private WCGGGUITeamSkillClassTab _m_wSelectTabView;
    private WCGGGUIWndDungeonCreepsDetail _m_wCreepsDetail;
    private WCGGGUIWndTeamSkillDetail _m_wTeamSkillDetail;
	/// <summary>
	/// Team skills of the current dungeon grouped by skill class; refilled by each
	/// _showTeamSkillTabList call.
	/// </summary>
	private Dictionary<EWCGTeamSkillClass, List<WCGTeamSkillRefObj>> teamSkillMap;

    #region 單例
	/// <summary>
	/// The protected constructor puts the window on the ADDITION layer; callers use instance.
	/// </summary>
	protected WCGGGUIWndDungeonDetail()
        :base(EALUIWndLayer.ADDITION)
	{
	}

    private static WCGGGUIWndDungeonDetail _g_instance = new WCGGGUIWndDungeonDetail();
	/// <summary>
	/// Created during type initialization, and recreated on access if the field was ever set to
	/// null.
	/// </summary>
	public static WCGGGUIWndDungeonDetail instance
	{
		get{
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIWndDungeonDetail();
            }
            return _g_instance;
		}
	}
	#endregion

    /// <summary>
    /// Used by the creeps point grid to show a clicked point's details.
    /// </summary>
    public WCGGGUIWndDungeonCreepsDetail creepsPointDetailWnd
    {
        get
        {
            return _m_wCreepsDetail;
        }
    }

    public WCGGGUIWndTeamSkillDetail teamSkillDetailWnd
    {
        get
        {
            return _m_wTeamSkillDetail;
        }
    }

    #region 不同版本不同實現(Implement)
    #region property controler

    protected override string _monoAssetPath
    {
        get
        {
            return WCGGGUIMonoDungeonDetail.assetPath;
        }
    }

    protected override string _monoObjName
    {
        get
        {
            return WCGGGUIMonoDungeonDetail.objName;
        }
    }

    protected override ALResourceCore _resourceCore
    {
        get
        {
            return WCGGameResCore.instance;
        }
    }
    #endregion
        
    #region function controler
    #region 窗口基本函數(AReWnd's function)

    protected override void _onShowWnd()
    {
        if(_m_wtIconWnd != null)
        {
            _m_wtIconWnd.showWnd();
        }
        if(_m_wCreepsPointGrid != null)
        {
            _m_wCreepsPointGrid.showWnd();
        }
        if(_m_wTeamSkillIconGrid != null)
        {
            _m_wTeamSkillIconGrid.showWnd();
        }
        // Forces _showTeamSkillTabList to pick a tab again on the next setDungeonDetail.
        _m_wSelectTabView = null;
    }

    protected override void _onHideWnd()
    {
        _m_wSelectTabView = null;
    }

    /// <summary>
    /// Reset returns each child to its empty state but keeps the wrappers; _onDiscard destroys them
    /// and nulls the fields.
    /// </summary>
    protected override void _onReset()
    {
        if(_m_wtIconWnd != null)
        {
            _m_wtIconWnd.discardTexture();
        }

        if(_m_wCreepsPointGrid != null)
        {
            _m_wCreepsPointGrid.resetWnd();
        }

        if(_m_wTeamSkillIconGrid != null)
        {
            _m_wTeamSkillIconGrid.resetWnd();
        }

        if(_m_wCreepsDetail != null)
        {
            _m_wCreepsDetail.resetWnd();
        }

        if(_m_wTeamSkillDetail != null)
        {
            _m_wTeamSkillDetail.resetWnd();
        }
    }

    protected override void _onDiscard()
    {
        if (null != _m_wtIconWnd)
        {
            _m_wtIconWnd.discard();
        }
        _m_wtIconWnd = null;

        if(_m_wCreepsPointGrid != null)
        {
            _m_wCreepsPointGrid.discard();
        }
        _m_wCreepsPointGrid = null;

        if(_m_wTeamSkillIconGrid != null)
        {
            _m_wTeamSkillIconGrid.discard();
        }
        _m_wTeamSkillIconGrid = null;

        if(_m_wCreepsDetail != null)
        {
            _m_wCreepsDetail.discard();
        }
        _m_wCreepsDetail = null;

        if(_m_wTeamSkillDetail != null)
        {
            _m_wTeamSkillDetail.discard();
        }
        _m_wTeamSkillDetail = null;
    }
    #endregion
    #endregion 

    protected override void _onWndInitDone()
    {
        if(null == wnd)
        {
            return;
        }

        ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickCloseBtn);

        // Each child wrapper is created only if its mono part is present, so every later use
        // checks for null.
        if(null != wnd.texIcon)
        {
            _m_wtIconWnd = new WCGGuiWndTexture(wnd.texIcon);
        }

        if(null != wnd.monoCreepsPointGrid)
        {
            _m_wCreepsPointGrid = new WCGGGUIWndDungeonCreepsPointGrid(wnd.monoCreepsPointGrid);
        }

        if(null != wnd.monoTeamSkillIconGrid)
        {
            _m_wTeamSkillIconGrid = new WCGGGUIWndDungeonTeamSkillGrid(wnd.monoTeamSkillIconGrid);
        }

        if(null != wnd.monoCreepsPointDetail)
        {
            _m_wCreepsDetail = new WCGGGUIWndDungeonCreepsDetail(wnd.monoCreepsPointDetail);
        }

        if (null != wnd.monoTeamSkillDetail)
        {
            _m_wTeamSkillDetail = new WCGGGUIWndTeamSkillDetail(wnd.monoTeamSkillDetail);
        }

        _m_lTeamSkillClassTabList = new List<WCGGGUITeamSkillClassTab>();
        if(null != wnd.monoTeamSkillClassTabList)
        {
            WCGGGUITeamSkillClassTab itemTab = null;
            WCGGGUITeamSkillClassTabMono itemClassTab = null;
            for(int index = 0; index < wnd.monoTeamSkillClassTabList.Count; ++ index)
            {
                itemClassTab = wnd.monoTeamSkillClassTabList[index];
                if (null == itemClassTab || null == itemClassTab.monoTab)
                {
                    continue;
                }
                itemTab = new WCGGGUITeamSkillClassTab(itemClassTab.monoTab, itemClassTab.type);
                itemTab.clickSelectDelegate += _onSetSelectTab;
                _m_lTeamSkillClassTabList.Add(itemTab);
            }
        }

		// Keys are compared with EWCGTeamSkillClassComparer. The map is created here, so
		// setDungeonDetail requires init to have run.
		teamSkillMap = new Dictionary<EWCGTeamSkillClass, List<WCGTeamSkillRefObj>> (new EWCGTeamSkillClassComparer());
    }

    /// <summary>
    /// Fills the window from a dungeon reference; a null reference changes nothing.
    /// </summary>
    public void setDungeonDetail(WCGDungeonDetailRefObj _detailRef)
    {
        if(_detailRef == null)
        {
            return;
        }

        if(null != _m_wtIconWnd)
        {
            _m_wtIconWnd.setTexture(_detailRef.icon);
        }

        ALUGUICommon.setLabelTxt(wnd.txtName, WCGTextTranslate.instance.getLanguage(_detailRef.name));
        // The size text is the localized format filled with length, then width.
        ALUGUICommon.setLabelTxt(wnd.txtSize, WCGTextTranslate.instance.getLanguage("#*dungeon_map_size", _detailRef.length, _detailRef.width));
        ALUGUICommon.setLabelTxt(wnd.txtType, WCGTextTranslate.instance.getLanguage(_detailRef.type));
        ALUGUICommon.setLabelTxt(wnd.txtHowToPlay, WCGTextTranslate.instance.getLanguage(_detailRef.how_to_play));
        if(null != wnd.descGoList)
        {
            WCGGGUIDungeonDetailDescCfg itemDetailDescCfg = null;
            for(int index = 0; index < wnd.descGoList.Count; ++ index)
            {
                itemDetailDescCfg = wnd.descGoList[index];
                if(null == itemDetailDescCfg || null == itemDetailDescCfg.go)
                {
                    continue;
                }
                // A description block is shown only if show_desc_list contains its type; a null
                // list hides every block.
                bool isVisiable = (null != _detailRef.show_desc_list && _detailRef.show_desc_list.Contains(itemDetailDescCfg.type)) ? true : false;
                ALUGUICommon.setGameObjEnable(itemDetailDescCfg.go, isVisiable);
            }
        }

        _showTeamSkillTabList(_detailRef);
        _showCreepsPointList(_detailRef);
    }

    private void _showTeamSkillTabList(WCGDungeonDetailRefObj _detailRef)
    {
        if(null == _detailRef)
        {
            return;
        }
        // Cleared first so skill classes from the previous dungeon do not linger.
        teamSkillMap.Clear();
        WCGTeamSkillRefObj teamSkillRef = null;
        // Example: ids 10, 11 and 12, where 10 and 12 are class A and 11 is class B, give A→[10,
        // 12] and B→[11]. An id missing from the ref table is logged and skipped.
        for (int index = 0; index < _detailRef.team_skill_list.Count; ++index)
        {
            teamSkillRef = WCGRefCoreMgr.instance.teamSkillMap.getRef(_detailRef.team_skill_list[index]);
            if(null == teamSkillRef)
            {
                Debug.LogError("WCGTeamSkillRefObj不存在, teamSkillId:  " + _detailRef.team_skill_list[index]);
                continue;
            }

			List<WCGTeamSkillRefObj> teamSkillList = null;
			if(!teamSkillMap.TryGetValue(teamSkillRef.skill_class, out teamSkillList))
			{
				teamSkillList = new List<WCGTeamSkillRefObj>();
				teamSkillMap.Add(teamSkillRef.skill_class, teamSkillList);
			}
			teamSkillList.Add(teamSkillRef);
        }

        WCGGGUITeamSkillClassTab itemTab = null;
        // A tab stays visible only if its class has at least one skill here; in the example above,
        // the A and B tabs show and every other tab is hidden.
        for (int index = 0; index < _m_lTeamSkillClassTabList.Count; ++index)
        {
            itemTab = _m_lTeamSkillClassTabList[index];

			List<WCGTeamSkillRefObj> teamSkillList = null;
			if(!teamSkillMap.TryGetValue(itemTab.tabType, out teamSkillList) || teamSkillList.Count == 0)
			{
				ALUGUICommon.setGameObjEnable(itemTab.go, false);
                continue;
			}

			ALUGUICommon.setGameObjEnable(itemTab.go, true);
        }

        // Selects the first tab that has skills in this dungeon.
        if(_m_wSelectTabView == null)
        {
            // Runs only while nothing is selected, that is, on the first call after a show or
            // hide. The matching tab is selected through clickSelectButton and the loop stops
            // after one tab.
            for (int index = 0; index < _m_lTeamSkillClassTabList.Count; ++index)
            {
                itemTab = _m_lTeamSkillClassTabList[index];
                List<WCGTeamSkillRefObj> teamSkillList = null;
                if(teamSkillMap.TryGetValue(itemTab.tabType, out teamSkillList) && teamSkillList.Count > 0)
                {
                    itemTab.clickSelectButton();
                    break;
                }
            }
        }
    }

    private void _showCreepsPointList(WCGDungeonDetailRefObj _detailRef)
    {
        if (null == _detailRef)
        {
            return;
        }

        if (_m_wCreepsPointGrid != null)
        {
            _m_wCreepsPointGrid.refreshWidnow(_detailRef.creeps_list);
        }
    }

    private void _onClickCloseBtn(GameObject _go)
    {
        // Closing goes through the UI queue's Esc rollback rather than hiding this window
        // directly.
        WCGGUIQueueMgr.instance.DoUIRollBackByEsc();
    }

    /// <summary>
    /// If several tabs share the class, the last one ends up selected, because each _onSetSelectTab
    /// call replaces the previous selection.
    /// </summary>
    private void _setSelectTab(EWCGTeamSkillClass _tabView)
    {
        WCGGGUITeamSkillClassTab itemTab = null;
        for(int index = 0; index < _m_lTeamSkillClassTabList.Count; ++ index)
        {
            itemTab = _m_lTeamSkillClassTabList[index];
            if(null == itemTab)
            {
                continue;
            }
            if(itemTab.tabType == _tabView)
            {
                _onSetSelectTab(itemTab);
            }
        }
    }
    private void _onSetSelectTab(WCGGGUITeamSkillClassTab _tabItem)
    {
        // Reselecting the current tab is ignored, so the grid is not refreshed again.
        if(null == _tabItem || _m_wSelectTabView == _tabItem)
        {
            return;
        }
        if(null != _m_wSelectTabView)
        {
            _m_wSelectTabView.setSelected(false);
        }
        _m_wSelectTabView = _tabItem;
        if(null != _m_wSelectTabView)
        {
            _m_wSelectTabView.setSelected(true);
			List<WCGTeamSkillRefObj> showSkillList = null;
			// A class absent from the map leaves showSkillList null, and the grid receives that
			// null.
			teamSkillMap.TryGetValue(_m_wSelectTabView.tabType, out showSkillList);

            if(null != _m_wTeamSkillIconGrid)
            {
                _m_wTeamSkillIconGrid.refreshWidnow(showSkillList);
            }
        }
    }
    #endregion

    
}
