/*
 * Wraps battle UI prefabs in window objects that load, show, reset and discard them. The
 * technology-tree window is a singleton. Its init hook builds a grid, an operator info panel and
 * one tab per race-tab prefab, and starts a per-frame task that ticks the grid and panel. A tab
 * click copies that tab's filter values into fields and asks the grid to refresh. Choosing a
 * technology item swaps what the info panel shows. The smaller classes show a tip text, resource
 * or damage numbers that follow a world position on screen, fps and ping readouts fed by manager
 * delegates, and warning items whose text is filled in from a template.
 */
using System;
using System.Collections.Generic;
using GarvaFen;

/// <summary>
/// Keeps two levels of selection: the current tab, which decides the grid's filter, and the current
/// technology item, which decides what the operator info panel shows.
/// </summary>
public class WCGGGUIWndBattleTechnologyTrees : _ATALBasicUIWnd<WCGGGUIMonoBattleTechnologyTrees>
{
    /// <summary>
    /// Protected so that instances come only from the static field initializer and the instance
    /// property.
    /// </summary>
    protected WCGGGUIWndBattleTechnologyTrees() : base(EALUIWndLayer.NORMAL)
    { }

    /// <summary>
    /// The static field is already filled by its initializer, so a new window is built here only if
    /// that field is null when read.
    /// </summary>
    public static WCGGGUIWndBattleTechnologyTrees instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIWndBattleTechnologyTrees();
            }
            return _g_instance;
        }
    }

    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoBattleTechnologyTrees.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGGGUIMonoBattleTechnologyTrees.objName; }
    }

    protected override ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }

    /// <summary>
    /// A tab chosen earlier survives hide and show, because _onHideWnd clears only the item
    /// selection. The default tab from the prefab is picked only while no tab is selected. The info
    /// panel is hidden on every show and comes back through changeTechnologyItemSelect.
    /// </summary>
    protected override void _onShowWnd()
    {        
        if (wnd == null)
        {
            return;
        }
        
        if (_m_wBattleTechnologyGrid != null)
        {
            _m_wBattleTechnologyGrid.showWnd();
            
            if (_m_sCurrentSelectItem == null)
            {                
                SetCurrentTab(wnd.defaulShowLevel, wnd.defaulShowLocation);
            }
        }


        if (_m_wBattleTechnologyOperatorObjInfo != null)
        {
            _m_wBattleTechnologyOperatorObjInfo.hideWnd();
        }
        if (_m_wBattleTechnologyGrid != null)
        {
            _m_wBattleTechnologyGrid.onRefreshAllItem();
        }
    }

    /// <summary>
    /// Clearing the item here matters: changeTechnologyItemSelect ignores a repeat of the stored
    /// item, so a stale reference would block reselecting that item after the window reopens.
    /// </summary>
    protected override void _onHideWnd()
    {
        if (_m_wCurSelectWndItem != null)
        {
            _m_wCurSelectWndItem.disSelect();
        }
        _m_wCurSelectWndItem = null;

    }

    /// <summary>
    /// Resets the children and drops the tab selection and cancel callback. The selected technology
    /// item is left to _onHideWnd.
    /// </summary>
    protected override void _onReset()
    {
        if (_m_wBattleTechnologyGrid != null)
        {
            _m_wBattleTechnologyGrid.resetWnd();
        }

        if (_m_wBattleTechnologyOperatorObjInfo != null)
        {
            _m_wBattleTechnologyOperatorObjInfo.resetWnd();
        }

        if (_m_lTechnologyTabList != null)
        {
            WCGGGUIWndCommonBattleTechnologyTabItem tempTabItem = null;
            for (int i = 0; i < _m_lTechnologyTabList.Count; i++)
            {
                tempTabItem = _m_lTechnologyTabList[i];
                if (tempTabItem == null)
                {
                    continue;
                }
                tempTabItem.resetWnd();
            }
        }

        // With no tab selected, the next _onShowWnd picks the default tab again through
        // SetCurrentTab.
        _m_sCurrentSelectItem = null;
        _m_aOperationCancelAction = null;
    }

    /// <summary>
    /// Discards the grid, the panel and every non-null tab, then drops all references, so the
    /// window needs _onWndInitDone again before its children can be used.
    /// </summary>
    protected override void _onDiscard()
    {
        if (_m_wBattleTechnologyGrid != null)
        {
            _m_wBattleTechnologyGrid.discard();
        }
        if (_m_wBattleTechnologyOperatorObjInfo != null)
        {
            _m_wBattleTechnologyOperatorObjInfo.discard();
        }
        if (_m_lTechnologyTabList != null)
        {
            WCGGGUIWndCommonBattleTechnologyTabItem tempTabItem = null;
            for (int i = 0; i < _m_lTechnologyTabList.Count; i++)
            {
                tempTabItem = _m_lTechnologyTabList[i];
                if (tempTabItem == null)
                {
                    continue;
                }
                tempTabItem.discard();
            }
        }

        _m_lTechnologyTabList.Clear();
        _m_lTechnologyTabList = null;
        _m_sCurrentSelectItem = null;


        _m_wBattleTechnologyGrid = null;
        _m_wBattleTechnologyOperatorObjInfo = null;
    }

    /// <summary>
    /// Both the transparent background and the close button hide the window. Each non-null race-tab
    /// prefab becomes one tab item, and its filter tuple is registered with the grid in the same
    /// order as the tab list. Every call queues one more tick task.
    /// </summary>
    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        if (wnd.TransparentBk != null)
        {
            ALUGUICommon.combineBtnClick(wnd.TransparentBk, _setTransparentBkClick);
        }

        if (wnd.clostBtn != null)
        {
            ALUGUICommon.combineBtnClick(wnd.clostBtn, _setTransparentBkClick);
        }

        if (null != wnd.technologyGrid)
        {
            _m_wBattleTechnologyGrid = new WCGGGUIWndBattleTechnologyGrid(wnd.technologyGrid);
        }

        if (null != wnd.operatorObjInfo)
        {
            _m_wBattleTechnologyOperatorObjInfo = new WCGGGUIWndBattleTechnologyOperatorObjInfo(wnd.operatorObjInfo);
        }

        if (_m_lTechnologyTabList == null)
        {
            _m_lTechnologyTabList = new List<WCGGGUIWndCommonBattleTechnologyTabItem>();
        }

        if (wnd.raceTabList != null)
        {
            WCGGGUIMonoCommonBattleTechnologyTabItem tempMono = null;
            for (int i = 0; i < wnd.raceTabList.Count; i++)
            {
                tempMono = wnd.raceTabList[i];
                if (tempMono == null)
                {
                    continue;
                }

                WCGGGUIWndCommonBattleTechnologyTabItem tempTabItem = new WCGGGUIWndCommonBattleTechnologyTabItem(tempMono);
                _m_lTechnologyTabList.Add(tempTabItem);
                // Tells the grid about this tab's location, recommend condition and technology
                // type, so the grid knows every filter a tab click can later ask for.
                _m_wBattleTechnologyGrid.addNewTagInfo(tempMono.locationType, tempMono.recommend_condition, tempMono.technologyType);
                tempTabItem.clickDelegate += _OnClickSelectTechnologyTabItem;

            }            
            // Leaves no tab selected, so the first show picks the default tab from the prefab.
            _m_sCurrentSelectItem = null;
        }

        // A copy of the player's actor ids, extended with the hero ids; the player's own list stays
        // as it is.
        List<WCGLinkActor> playIdList = new List<WCGLinkActor>(_AWCGGStageBattle.instance.BattleMgr.SelfTeam.Player.actorIds);
        // Heroes are appended after the regular actors, so the grid gets the actor ids first and
        // then the hero ids.
        playIdList.AddRange(_AWCGGStageBattle.instance.BattleMgr.SelfTeam.Player.heroIds);
        _m_wBattleTechnologyGrid.initGrid(playIdList, _AWCGGStageBattle.instance.BattleMgr.SelfTeam.Player.raceId);
        // Starts the tick loop. The task re-queues itself every frame, so tick keeps running for
        // as long as the task manager calls deal.
        ALMonoTaskMgr.instance.addMonoTask(new WCGMonoTaskCommonDeal());

    }

    /// <summary>
    /// A mono task that ticks the singleton and then asks to be run again on the next frame. One
    /// instance therefore keeps the loop going by itself.
    /// </summary>
    protected class WCGMonoTaskCommonDeal : _IALBaseMonoTask
    {
        public WCGMonoTaskCommonDeal()
        {

        }

        public void deal()
        {
            WCGGGUIWndBattleTechnologyTrees.instance.tick();
            ALMonoTaskMgr.instance.addNextFrameTask(this);
        }
    }

    /// <summary>
    /// A single handler for both the background and the close button. The clicked GameObject is not
    /// used.
    /// </summary>
    private void _setTransparentBkClick(UnityEngine.GameObject _go)
    {
        hideWnd();
    }

    /// <summary>
    /// A null tab, or the tab already selected, returns at once and triggers no refresh. Otherwise
    /// the old tab is unmarked and the new one marked. The filter fields are updated only when the
    /// grid and the tab's prefab exist; if not, the grid refreshes with the filter values it had
    /// before.
    /// </summary>
    public void _OnClickSelectTechnologyTabItem(WCGGGUIWndCommonBattleTechnologyTabItem _tabItem)
    {
        if (_tabItem == null || _m_sCurrentSelectItem == _tabItem)
        {
            return;
        }
        if (_m_sCurrentSelectItem != null)
        {
            _m_sCurrentSelectItem.setSelected(false);
        }
        _m_sCurrentSelectItem = _tabItem;
        _m_sCurrentSelectItem.setSelected(true);


        // Copies the tab's filter from its prefab. For example, a tab with recommend_condition 3
        // and its location makes the grid show items for that condition and location.
        if (_m_wBattleTechnologyGrid != null && _m_sCurrentSelectItem.wnd != null)
        {
            _m_iRecommend_condition = _m_sCurrentSelectItem.wnd.recommend_condition;
            _m_eLocationType = _m_sCurrentSelectItem.wnd.locationType;

            _m_eTechnologyTabType = _m_sCurrentSelectItem.wnd.technologyType;
        }

        _m_wBattleTechnologyGrid.refreshAllItem(_m_iRecommend_condition, _m_eLocationType, _m_eTechnologyTabType);
    }

    /// <summary>
    /// Scans the tabs in list order and selects the first one whose prefab matches both the
    /// location and the level. The int recommend_condition is widened to long for the comparison.
    /// With no match nothing changes, so the tab selection stays as it was.
    /// </summary>
    public void SetCurrentTab(long _cityLevel, EWCGActorLocation _location)
    {
        WCGGGUIWndCommonBattleTechnologyTabItem tempTabItem = null;
        for (int i = 0; i < _m_lTechnologyTabList.Count; i++)
        {
            tempTabItem = _m_lTechnologyTabList[i];
            if (tempTabItem == null ||tempTabItem.wnd==null)
            {
                continue;
            }
            

            if (tempTabItem.wnd.locationType == _location && tempTabItem.wnd.recommend_condition== _cityLevel)
            {                
                _OnClickSelectTechnologyTabItem(tempTabItem);
                break;
            }//if
        }//for

    }

    #region Content

    /// <summary>
    /// Built eagerly when the class is first used, before any call to instance.
    /// </summary>
    private static WCGGGUIWndBattleTechnologyTrees _g_instance = new WCGGGUIWndBattleTechnologyTrees();

    /// <summary>
    /// One tab item per non-null race-tab prefab, in prefab order. Null after discard.
    /// </summary>
    private List<WCGGGUIWndCommonBattleTechnologyTabItem> _m_lTechnologyTabList;

    /// <summary>
    /// The selected tab. Null means none is chosen yet, which makes _onShowWnd apply the default
    /// tab.
    /// </summary>
    private WCGGGUIWndCommonBattleTechnologyTabItem _m_sCurrentSelectItem;



    /// <summary>
    /// Last location filter copied from the selected tab. It is sent to the grid refresh and
    /// exposed through LocationType.
    /// </summary>
    private EWCGActorLocation _m_eLocationType;

    /// <summary>
    /// Last recommend-condition filter from the selected tab, exposed through RecommendCondition.
    /// </summary>
    private int _m_iRecommend_condition;

    /// <summary>
    /// Last technology-type filter from the selected tab. It is passed to the grid refresh with the
    /// other two filters.
    /// </summary>
    private EWCGTechnologyTabType _m_eTechnologyTabType;

    /// <summary>
    /// The technology item shown in the operator info panel. It is cleared on hide.
    /// </summary>
    private WCGGGUIWndCommonTechnologyItem _m_wCurSelectWndItem;

    public WCGGGUIWndCommonTechnologyItem CurSelectWndItem
    {
        get { return _m_wCurSelectWndItem; }
    }

    /// <summary>
    /// Optional callback run by onActorOperationCancel. Reset clears it.
    /// </summary>
    private Action<WCGActorLogic, WCGActorOperation> _m_aOperationCancelAction;


    #endregion Content



    #region UI

    private WCGGGUIWndBattleTechnologyGrid _m_wBattleTechnologyGrid;

    public WCGGGUIWndBattleTechnologyGrid BattleTechnologyGrid
    {
        get { return _m_wBattleTechnologyGrid; }
    }

    private WCGGGUIWndBattleTechnologyOperatorObjInfo _m_wBattleTechnologyOperatorObjInfo;

    public WCGGGUIWndBattleTechnologyOperatorObjInfo BattleTechnologyOperatorObjInfo
    {
        get { return _m_wBattleTechnologyOperatorObjInfo; }
    }

    public EWCGActorLocation LocationType
    {
        get { return _m_eLocationType; }
    }

    public int RecommendCondition
    {
        get { return _m_iRecommend_condition; }
    }


    #endregion UI



    /// <summary>
    /// Re-selecting the stored item does nothing. Otherwise the panel is shown, the previous item
    /// is told to deselect, the panel switches to the new item, and the new item is stored. Passing
    /// null when an item is stored still runs these steps and clears the stored item.
    /// </summary>
    public void changeTechnologyItemSelect(WCGGGUIWndCommonTechnologyItem _selectItem)
    {
        if (_m_wCurSelectWndItem == _selectItem)
        {
            return;
        }

        if (_m_wBattleTechnologyOperatorObjInfo != null)
        {
            _m_wBattleTechnologyOperatorObjInfo.showWnd();
        }

        if (_m_wCurSelectWndItem != null)
        {
            _m_wCurSelectWndItem.disSelect();
        }

        if (_m_wBattleTechnologyOperatorObjInfo != null)
        {
            _m_wBattleTechnologyOperatorObjInfo.switchSelect(_selectItem);
        }

        _m_wCurSelectWndItem = _selectItem;

    }

    /// <summary>
    /// Run each frame by the mono task. It forwards the tick to whichever of the grid and panel
    /// exist.
    /// </summary>
    public void tick()
    {
        if (_m_wBattleTechnologyGrid != null)
        {
            _m_wBattleTechnologyGrid.Tick();
        }

        if (_m_wBattleTechnologyOperatorObjInfo != null)
        {
            _m_wBattleTechnologyOperatorObjInfo.Tick();
        }
    }

    /// <summary>
    /// A completed operation goes to the grid. A cancelled one goes to the assignable callback
    /// instead.
    /// </summary>
    public void onActorOperationComplete(WCGActorLogic _logic, WCGActorOperation _operation)
    {
        if (_m_wBattleTechnologyGrid == null)
        {
            return;
        }
        _m_wBattleTechnologyGrid.onActorOperationComplete(_logic, _operation);
    }


    /// <summary>
    /// Without a callback a cancel is ignored. The callback is read through the property, so one
    /// set through OperationCancelAction is the one that runs.
    /// </summary>
    public void onActorOperationCancel(WCGActorLogic _logic, WCGActorOperation _actorOperation)
    {
        if (OperationCancelAction != null)
        {
            OperationCancelAction(_logic, _actorOperation);
        }


    }

    public Action<WCGActorLogic, WCGActorOperation> OperationCancelAction
    {
        get { return _m_aOperationCancelAction; }
        set { _m_aOperationCancelAction = value; }
    }
}//WCGGGUIWndBattleTechnologyTrees

//
// tips
//
public class WCGGGUIWndBattleTipItem : _ATALBasicUISubWnd<WCGGGUIMonoBattleTipsTxtInfo>
{
    /// <summary>
    /// Wraps one tip text prefab. Its work is done by showInfo, and its lifecycle hooks do nothing.
    /// </summary>
    public WCGGGUIWndBattleTipItem(WCGGGUIMonoBattleTipsTxtInfo _wnd) : base(_wnd)
    { }

    protected override void _onShowWnd()
    {

    }

    protected override void _onHideWnd()
    {

    }

    protected override void _onReset()
    {

    }

    protected override void _onDiscard()
    {

    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
    }

    /// <summary>
    /// Stopping a running animation before Play restarts it from the start, so a tip that arrives
    /// while one is showing replays its animation. The text is set and the item shown even when
    /// there is no animator.
    /// </summary>
    public void showInfo(string _text)
    {
        if (null == wnd)
        {
            return;
        }

        if (wnd.anim != null)
        {
            if (wnd.anim.isPlaying)
            {
                wnd.anim.Stop();
            }
            wnd.anim.Play();
        }

        ALUGUICommon.setLabelTxt(wnd.text, _text);
        showWnd();
    }
}


/// <summary>
/// A singleton on the ADDITION layer that owns one tip item, created only if the prefab has
/// txtInfoObj.
/// </summary>
public class WCGGGUIWndBattleTips : _ATALBasicUIWnd<WCGGGUIMonoBattleTips>
{
    private static WCGGGUIWndBattleTips _g_instance = new WCGGGUIWndBattleTips();

    private WCGGGUIWndBattleTipItem _m_wBattleTip;

    protected WCGGGUIWndBattleTips() : base(EALUIWndLayer.ADDITION)
    { }

    public static WCGGGUIWndBattleTips instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIWndBattleTips();
            }
            return _g_instance;
        }
    }

    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoBattleTips.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGGGUIMonoBattleTips.objName; }
    }

    protected override ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }

    protected override void _onShowWnd()
    {

    }

    protected override void _onHideWnd()
    {

    }

    protected override void _onReset()
    {
        if (_m_wBattleTip != null)
        {
            _m_wBattleTip.resetWnd();
        }
    }

    protected override void _onDiscard()
    {
        if (_m_wBattleTip != null)
        {
            _m_wBattleTip.discard();
        }
        _m_wBattleTip = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        if (wnd.txtInfoObj != null)
        {
            _m_wBattleTip = new WCGGGUIWndBattleTipItem(wnd.txtInfoObj);
        }
    }

    /// <summary>
    /// Does nothing if the prefab had no txtInfoObj. Otherwise it shows the tip item with this
    /// text.
    /// </summary>
    public void showTextInfo(string _info)
    {
        if (_m_wBattleTip != null)
        {
            _m_wBattleTip.showInfo(_info);
        }
    }
}
//
// res change tips
//
public class WCGGGUIWndResourceTipItem : _ATALBasicUISubWnd<WCGGGUIMonoResourceTipInfo>
{
    /// <summary>
    /// Kept so refreshView can project the same world point again on every call while the camera
    /// moves.
    /// </summary>
    private UnityEngine.Vector3 _m_vWorldPos;
    /// <summary>
    /// Resource icon and amount display, built only if the prefab has monoResItem.
    /// </summary>
    private WCGGGUIWndCommonBattleResItem _m_wResCostUIItem;

    public WCGGGUIWndResourceTipItem(WCGGGUIMonoResourceTipInfo _wnd) : base(_wnd)
    { }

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
        if (wnd == null)
        {
            return;
        }

        if (wnd.monoResItem != null)
        {
            _m_wResCostUIItem = new WCGGGUIWndCommonBattleResItem(wnd.monoResItem);
        }
    }
    /// <summary>
    /// The position is stored before the null check, so a null value still moves the tip but skips
    /// the resource item and the animation. The animation plays the clip named "animation".
    /// </summary>
    public void setInfo(UnityEngine.Vector3 _worldPos, EWCGResouceType _resType,string _value)
    {
        _m_vWorldPos = _worldPos;
        if (_value == null)
        {
            return;
        }

        if (_m_wResCostUIItem != null)
        {
            _m_wResCostUIItem.showWnd();
            _m_wResCostUIItem.setBattleResItem(_resType, _value, string.Empty);
        }

        if (wnd != null && wnd.anim != null)
        {
            wnd.anim.Play("animation");
        }
    }

    /// <summary>
    /// Scale 1 is the default, so a call with no argument restores normal size.
    /// </summary>
    public void setScale(float _scale =1f)
    {
        if (null == wnd)
        {
            return;
        }
        ALUGUICommon.setUIObjScale(wnd, _scale);
    }



    /// <summary>
    /// Projects the stored world position through the control camera to screen space, then converts
    /// it with swapUIVector to UI space before placing it. The tip follows its world point only if
    /// this is called again after the camera moves. Each call also shows the tip.
    /// </summary>
    public void refreshView()
    {
        UnityEngine.Vector3 pos = WCGCameraController.instance.controlCamera.WorldToScreenPoint(_m_vWorldPos);
        pos = _AALMonoMain.instance.swapUIVector(pos);
        ALUGUICommon.setUIPos(getGameObj(), pos);
        showWnd();

    }

}

/// <summary>
/// A singleton on the ADDITION layer that only loads its prefab. Every hook is empty except the
/// null check at init.
/// </summary>
public class WCGGGUIWndSelectedDispatchTip : _ATALBasicUIWnd<WCGGGUIMonoSelectedDispatchTip>
{
    private static WCGGGUIWndSelectedDispatchTip _g_instance = new WCGGGUIWndSelectedDispatchTip();

    protected WCGGGUIWndSelectedDispatchTip() : base(EALUIWndLayer.ADDITION)
    { }

    public static WCGGGUIWndSelectedDispatchTip instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIWndSelectedDispatchTip();
            }
            return _g_instance;
        }
    }

    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoSelectedDispatchTip.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGGGUIMonoSelectedDispatchTip.objName; }
    }

    protected override ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }

    protected override void _onShowWnd()
    {

    }

    protected override void _onHideWnd()
    {

    }

    protected override void _onReset()
    {

    }

    protected override void _onDiscard()
    {

    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
    }
}
//
// special damage info
//
public class WCGGGUIWndSpecialHurtTipItem : _ATALBasicUISubWnd<WCGGGUIMonoSpecialHurtTipInfo>
{
    /// <summary>
    /// Stored by setInfo and projected to the screen by refreshView, as in the resource tip.
    /// </summary>
    private UnityEngine.Vector3 _m_vWorldPos;

    public WCGGGUIWndSpecialHurtTipItem(WCGGGUIMonoSpecialHurtTipInfo _wnd) : base(_wnd)
    { }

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
        if (wnd == null)
        {
            return;
        }

    }
    /// <summary>
    /// The position is updated even when the value is null. A null value leaves the count text
    /// unchanged.
    /// </summary>
    public void setInfo(UnityEngine.Vector3 _worldPos,string _value)
    {
        _m_vWorldPos = _worldPos;
        if (_value == null)
        {
            return;
        }

        if (wnd != null && wnd.txtSpecialHurtCount != null)
        {
            ALUGUICommon.setLabelTxt(wnd.txtSpecialHurtCount, _value);
        }

    }

    public void setScale(float _scale = 1f)
    {
        if (null == wnd)
        {
            return;
        }
        ALUGUICommon.setUIObjScale(wnd, _scale);
    }

    /// <summary>
    /// Same world-to-UI placement as the resource tip: camera projection, swapUIVector, then
    /// position and show.
    /// </summary>
    public void refreshView()
    {
        UnityEngine.Vector3 pos = WCGCameraController.instance.controlCamera.WorldToScreenPoint(_m_vWorldPos);
        pos = _AALMonoMain.instance.swapUIVector(pos);
        ALUGUICommon.setUIPos(getGameObj(), pos);
        showWnd();
    }

}

/// <summary>
/// Subscribes to the fps and ping delegates at init and unsubscribes at discard, so a discarded
/// item is no longer called. While hidden, updates are dropped. On show, the manager's current ping
/// type and average ping are pulled in, but the fps label keeps its last value until the next fps
/// event.
/// </summary>
public class WCGGGUIWndBattleFpsAndPing : _ATALBasicUISubWnd<WCGGGUIMonoBattleFpsAndPing>
{
    public WCGGGUIWndBattleFpsAndPing(WCGGGUIMonoBattleFpsAndPing _wnd) : base(_wnd)
    { }

    #region inhreit Function
    protected override void _onShowWnd()
    {
        _setState(WCGFpsAndPingMgr.instance.roomPingType, WCGFpsAndPingMgr.instance.avgRoomPingMS);
    }

    protected override void _onHideWnd()
    {

    }

    protected override void _onReset()
    {

    }

    protected override void _onDiscard()
    {
        WCGFpsAndPingMgr.instance.roomPingChgDelegate -= _onPingChg;
        WCGFpsAndPingMgr.instance.fpsChgDelegate -= _onFpsChg;
    }

    protected override void _onWndInitDone()
    {
        WCGFpsAndPingMgr.instance.roomPingChgDelegate += _onPingChg;
        WCGFpsAndPingMgr.instance.fpsChgDelegate += _onFpsChg;
    }

    #endregion

    protected void _onFpsChg(float _fps)
    {
        if (isShow)
        {
            // "f0" rounds to a whole number, so 59.6 displays as "60".
            ALUGUICommon.setLabelTxt(wnd.fpsText, _fps.ToString("f0"));
        }
    }

    /// <summary>
    /// Uses the average ping, not the current one, so the label matches what _onShowWnd pulls from
    /// the manager.
    /// </summary>
    protected void _onPingChg(EWCGPingState _pingState, long _curPing, long _avgPing)
    {
        if (!isShow)
        {
            return;
        }
        _setState(_pingState, _avgPing);
    }

    protected void _setState(EWCGPingState _pingState, long _ping)
    {
        if (!isShow)
        {
            return;
        }
        // A ping of 45 shows as "45ms".
        ALUGUICommon.setLabelTxt(wnd.pingText, _ping + "ms");
        // Low uses lowPing, High uses hightPing, and any other state falls through to midPing.
        if (_pingState == EWCGPingState.Low)
        {
            ALUGUICommon.setUIObjColor(wnd.chgColorGraphicList, wnd.lowPing);
        }
        else if (_pingState == EWCGPingState.High)
        {
            ALUGUICommon.setUIObjColor(wnd.chgColorGraphicList, wnd.hightPing);
        }
        else
        {
            ALUGUICommon.setUIObjColor(wnd.chgColorGraphicList, wnd.midPing);
        }
    }
}

public class WCGGGUIWndBattleWarningItem : _ATALBasicUISubWnd<WCGGGUIMonoBattleWarningItem>
{
    /// <summary>
    /// Texture slots for the instigating player, target player, instigating unit and target unit.
    /// Each is created only if its prefab slot exists.
    /// </summary>
    private WCGGuiWndTexture _m_wInsPlayerImageWnd;
    private WCGGuiWndTexture _m_wTarPlayerImageWnd;
    private WCGGuiWndTexture _m_wInsUnitImageWnd;
    private WCGGuiWndTexture _m_wTarUnitImageWnd;

    /// <summary>
    /// World position passed with the last warning, exposed as eventPos.
    /// </summary>
    private UnityEngine.Vector3 _m_vGoVector;


    /// <summary>
    /// The prefab's original info text, read once at init. setInfo formats from it each time, so
    /// earlier arguments never build up in the label.
    /// </summary>
    private string _m_sTempStr;

    public EWCGEventType eventType
    {
        get { return wnd.eventType; }
    }

    public UnityEngine.Vector3 eventPos
    {
        get { return _m_vGoVector; }
    }

    public WCGGGUIWndBattleWarningItem(WCGGGUIMonoBattleWarningItem _wnd) : base(_wnd)
    { }

    protected override void _onShowWnd()
    {
        
    }

    protected override void _onHideWnd()
    {
        
    }

    protected override void _onReset()
    {
        
    }

    /// <summary>
    /// Discards each texture wrapper that exists and drops all four references.
    /// </summary>
    protected override void _onDiscard()
    {
        if (_m_wInsPlayerImageWnd != null)
        {
            _m_wInsPlayerImageWnd.discard();
        }
        _m_wInsPlayerImageWnd = null;

        if (_m_wTarPlayerImageWnd != null)
        {
            _m_wTarPlayerImageWnd.discard();
        }
        _m_wTarPlayerImageWnd = null;

        if (_m_wInsUnitImageWnd != null)
        {
            _m_wInsUnitImageWnd.discard();
        }
        _m_wInsUnitImageWnd = null;

        if (_m_wTarUnitImageWnd != null)
        {
            _m_wTarUnitImageWnd.discard();
        }
        _m_wTarUnitImageWnd = null;

        
    }

    /// <summary>
    /// Caches the template before any setInfo call has overwritten the label.
    /// </summary>
    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
        
        if (wnd.insPlayer != null)
        {
            _m_wInsPlayerImageWnd = new WCGGuiWndTexture(wnd.insPlayer);
        }
        if (wnd.tarPlayer != null)
        {
            _m_wTarPlayerImageWnd = new WCGGuiWndTexture(wnd.tarPlayer);
        }
        if (wnd.insUnit != null)
        {
            _m_wInsUnitImageWnd = new WCGGuiWndTexture(wnd.insUnit);
        }
        if (wnd.tarUnit != null)
        {
            _m_wTarUnitImageWnd = new WCGGuiWndTexture(wnd.tarUnit);
        }

        if (wnd.infoText != null)
        {
            _m_sTempStr = wnd.infoText.text;
        }

    }

    /// <summary>
    /// Fires the animator's "over" trigger. It does nothing without a prefab or animator.
    /// </summary>
    public void disableAnim()
    {
        setAnimTrigger("over");
    }

    /// <summary>
    /// The show methods differ only in which image slot gets the texture. This one uses the target
    /// player slot. The killed, dead and building variants use the instigating player slot, and the
    /// unlock, relive, produced, recycle and unit-killed variants use the instigating unit slot.
    /// </summary>
    public void allyAttackedShow(WCGGTextureIndex _index, String[] _str, UnityEngine.Vector3 _goVector)
    {
        setTarPlayerImg(_index);
        setInfo(_str, _goVector);
    }

    public void heroKilledShow(WCGGTextureIndex _index, String[] _str, UnityEngine.Vector3 _goVector)
    {
        setInsPlayerImg(_index);
        setInfo(_str, _goVector);
    }

    public void heroDeadShow(WCGGTextureIndex _index, String[] _str, UnityEngine.Vector3 _goVector)
    {
        setInsPlayerImg(_index);
        setInfo(_str, _goVector);
    }

    public void heroUnLockedShow(WCGGTextureIndex _index, String[] _str, UnityEngine.Vector3 _goVector)
    {
        setInsUnitImage(_index);
        setInfo(_str, _goVector);
    }
    public void heroReliveShow(WCGGTextureIndex _index, String[] _str, UnityEngine.Vector3 _goVector)
    {
        setInsUnitImage(_index);
        setInfo(_str, _goVector);
    }

    public void buildingOperationShow(WCGGTextureIndex _index, String[] _str, UnityEngine.Vector3 _goVector)
    {
        setInsPlayerImg(_index);
        setInfo(_str, _goVector);
    }

    public void unitProducedShow(WCGGTextureIndex _index, String[] _str, UnityEngine.Vector3 _goVector)
    {
        setInsUnitImage(_index);
        setInfo(_str, _goVector);
    }
    public void unitRecycleShow(WCGGTextureIndex _index, String[] _str, UnityEngine.Vector3 _goVector)
    {
        setInsUnitImage(_index);
        setInfo(_str, _goVector);
    }
    public void normalUnitBeKillShow(WCGGTextureIndex _index, String[] _str, UnityEngine.Vector3 _goVector)
    {
        setInsUnitImage(_index);
        setInfo(_str, _goVector);
    }

    private void setAnimTrigger(string _trigger)
    {
        if (wnd == null || wnd.anim == null)
        {
            return;
        }

        wnd.anim.SetTrigger(_trigger);
    }

    /// <summary>
    /// Does nothing if the prefab had no instigating-player slot.
    /// </summary>
    private void setInsPlayerImg(WCGGTextureIndex _spriteIndex)
    {
        if (_m_wInsPlayerImageWnd != null)
        {
            _m_wInsPlayerImageWnd.setTexture(_spriteIndex);
        }
    }

    private void setTarPlayerImg(WCGGTextureIndex _spriteIndex)
    {
        if (_m_wTarPlayerImageWnd != null)
        {
            _m_wTarPlayerImageWnd.setTexture(_spriteIndex);
        }
    }

    private void setInsUnitImage(WCGGTextureIndex _spriteIndex)
    {
        if (_m_wInsUnitImageWnd != null)
        {
            _m_wInsUnitImageWnd.setTexture(_spriteIndex);
        }
    }

    private void setTarunitImage(WCGGTextureIndex _spriteIndex)
    {
        if (_m_wTarUnitImageWnd != null)
        {
            _m_wTarUnitImageWnd.setTexture(_spriteIndex);
        }
    }

    /// <summary>
    /// Sets the text, if the label exists, and then stores the position and shows the item.
    /// </summary>
    private void setInfo (String[] _str,UnityEngine.Vector3 _goVector)
    {
        if (wnd != null && wnd.infoText != null)
        {
            // Puts the cached template back first, so the format below always starts from the
            // placeholders.
            wnd.infoText.text = _m_sTempStr;
            // The array fills the placeholders in order. For example, "{0} attacked {1}" with
            // ["A","B"] gives "A attacked B". A placeholder index past the end of the array makes
            // string.Format throw FormatException.
            wnd.infoText.text = string.Format(wnd.infoText.text, _str);
        }
        _m_vGoVector = _goVector;
        showWnd();
    }

}
