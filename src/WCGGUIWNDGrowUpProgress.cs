/*
 * Drives a level-growth progress screen and a few community-activity windows, each as a logic
 * wrapper around a Unity view object handed to its constructor. A node grid clones one node per
 * progress entry from two alternating templates. On player parameter changes it pushes the player
 * level and the current progress level into every node, which sets its own level and task state
 * and shows a go-to panel. A task grid reuses and hides task rows whose go, fetch and fetched
 * buttons follow each node's task state. An activity manager tracks activated activity windows and
 * reschedules itself with a 0.5 delay, while the detail window refreshes its step grid on player
 * and activity messages.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using GarvaFen;
using WCGTutorial;

/// <summary>
/// 成长 - 前往面板的item
/// </summary>
public class WCGGGUIWndGrowUpProgressNodeGoToPanelItem : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoGrowUpProgressNodeGoToPanelItem>
{
    // sub
    WCGGuiWndTexture _m_wIcon = null;
    /// <summary>
    /// Shows bag entries through the shared reward item look instead of the function icon.
    /// </summary>
    WCGGGUIWndTaskRewardItem _m_wUniformItem = null;
    // params
    EWCGUIViewType _m_eViewType = EWCGUIViewType.NONE;
    EWCGLockFuncType _m_eLockFuncType = EWCGLockFuncType.NONE;
    /// <summary>
    /// Extra argument from SetData; used as the item to show for bag entries and as the chapter for
    /// PVE battle navigation.
    /// </summary>
    long _m_lAgrs = 0;

    #region 继承和实现方法

    public WCGGGUIWndGrowUpProgressNodeGoToPanelItem(WCGGGUIMonoGrowUpProgressNodeGoToPanelItem _wnd)
        : base(_wnd)
    {
    }

    protected override void _onShowWnd()
    {
    }

    protected override void _onHideWnd()
    {
    }

    /// <summary>
    /// Releases the icon texture and resets the uniform item but keeps both wrappers so the item
    /// can be reused; _onDiscard drops them entirely.
    /// </summary>
    protected override void _onReset()
    {
        if (_m_wIcon != null)
        {
            _m_wIcon.discardTexture();
        }

        if (_m_wUniformItem != null)
        {
            _m_wUniformItem.resetWnd();
        }
    }

    protected override void _onDiscard()
    {
        if (_m_wIcon != null)
        {
            _m_wIcon.discard();
        }
        _m_wIcon = null;

        if (_m_wUniformItem != null)
        {
            _m_wUniformItem.discard();
        }
        _m_wUniformItem = null;
    }

    /// <summary>
    /// The go-to button click is bound once here, and both sub-wrappers are made only when their
    /// views exist.
    /// </summary>
    protected override void _onWndInitDone()
    {     
        // sub init
        if (null == wnd) { return; }

        if (wnd.imgFunc != null)
        { _m_wIcon = new WCGGuiWndTexture(wnd.imgFunc); }

        if (wnd.monoUniform != null)
        { _m_wUniformItem = new WCGGGUIWndTaskRewardItem(wnd.monoUniform); }

        ALUGUICommon.combineBtnClick(wnd.btnGoTo, _onClickGoTo);

        // Starts with no target view, so a click before SetData does nothing.
        _m_eViewType = EWCGUIViewType.NONE;
        _m_eLockFuncType = EWCGLockFuncType.NONE;
    }

    #endregion

    /// <summary>
    /// Switches between two layouts: BAG shows the uniform item block and hides the function block,
    /// and every other type does the reverse. The three values are stored first so _onClickGoTo can
    /// use them later.
    /// </summary>
    public void SetData(EWCGLockFuncType _funcType, EWCGUIViewType _viewType, long _args)
    {
        _m_eViewType = _viewType;
        _m_eLockFuncType = _funcType;
        _m_lAgrs = _args;

        switch (_funcType)
        {
            case EWCGLockFuncType.BAG:
                {// 背包的特殊处理，因为是用统一item表现显示的
                    ALUGUICommon.setGameObjEnable(wnd.goFunc, false);
                    ALUGUICommon.setGameObjEnable(wnd.goUniform, true);

                    if (_m_wUniformItem != null)
                    { 
                        // _args is taken as the item to show, and the name label comes from the
                        // same data so it matches the icon.
                        ItemShowData data = new ItemShowData(_args, string.Empty); 
                        _m_wUniformItem.setTaskRewardItem(data);
                        ALUGUICommon.setLabelTxt(wnd.txtName, data.getItemName());
                    }

                    break;
                }

            default:
                {//通常性解锁功能
                    ALUGUICommon.setGameObjEnable(wnd.goFunc, true);
                    ALUGUICommon.setGameObjEnable(wnd.goUniform, false);

                    // Finds the first unlock reference whose unlock_func_type matches; if none is
                    // found, the name and icon keep whatever they showed before.
                    WCGUnlockFuncRefObj funcObj = WCGSingleton<WCGRefCoreMgr>.instance.functionUnlockMap
                        .getRef((obj) => { return obj.unlock_func_type == _funcType; });
                    if (funcObj != null)
                    {
                        ALUGUICommon.setLabelTxt(wnd.txtName,
                            WCGSingleton<WCGTextTranslate>.instance.getLanguage(funcObj.name));
                        if (_m_wIcon != null)
                        { _m_wIcon.setTexture(funcObj.funcIcon); }
                    }

                    break;
                }
        }

    }

    //
    // ==================================================================
    //
    void _onClickGoTo(GameObject _go)
    {
        // Ignores clicks while no view was set or the function is still locked.
        if (_m_eViewType == EWCGUIViewType.NONE || 
            !WCGSingleton<WCGUnlockFuncMgr>.instance.isUnlock(_m_eLockFuncType))
        { return; }

        // For PVE battle the chapter is switched before the view check, so the chapter changes
        // even if the view can't be entered.
        if (    EWCGUIViewType.PVE_BATTLE == _m_eViewType)
        { WCGSingleton<WCGPVEInfoMgr>.instance.ChgToChaper(_m_lAgrs); }

        // The target view is queued only when the stage reports it can be entered.
        if (WCGGStageMain.instance.judgeViewEnterEnable(_m_eViewType))
        {
            WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(
                  new WCGGUIWndQueueMainReuseNode(_m_eViewType));
        }
    }
}

/// <summary>
/// 成长 - itemgrid
/// </summary>
public class WCGGGUIWndGrowUpProgressNodeGrid : _AWCGGGUIBasicSubWndContainer<
WCGGGUIMonoGrowUpProgressNodeItem,
WCGGGUIMonoGrowUpProgressNodeGrid,
WCGGGUIWndGrowUpProgressNodeItem>
{
    /// <summary>
    /// Node wrappers in list order; built in _onWndInitDone and cleared on reset.
    /// </summary>
    List<WCGGGUIWndGrowUpProgressNodeItem> _m_wItems = null;
    /// <summary>
    /// Index of the progress entry being built; set just before addItemWnd so _createItemWnd can
    /// read it.
    /// </summary>
    int _m_iTempIndex = 0;

    #region 继承和实现方法

    public WCGGGUIWndGrowUpProgressNodeGrid(WCGGGUIMonoGrowUpProgressNodeGrid _wnd)
        : base(_wnd)
    {
    }

    /// <summary>
    /// Ignores the passed view and clones one of two templates by the parity of _m_iTempIndex:
    /// entry 0 uses template 0, entry 1 template 1, entry 2 template 0 again. Returns null when
    /// there is no template list, which stops _onWndInitDone.
    /// </summary>
    protected override WCGGGUIWndGrowUpProgressNodeItem _createItemWnd(WCGGGUIMonoGrowUpProgressNodeItem _itemMono)
    {
        if (null == wnd.monoTempList) { return null; }
            
        WCGGGUIMonoGrowUpProgressNodeItem tempMono = wnd.monoTempList[_m_iTempIndex % 2];

        WCGGGUIMonoGrowUpProgressNodeItem itemMono = UnityEngine.Object.Instantiate(tempMono) as WCGGGUIMonoGrowUpProgressNodeItem;
        WCGGGUIWndGrowUpProgressNodeItem item = new WCGGGUIWndGrowUpProgressNodeItem(itemMono);

        return item;
    }

    protected override void _onShowWnd()
    {
        // Paired with the unregister in _onHideWnd, so only a visible grid reacts to player
        // parameter changes.
        WinMsg.RegisterMsg(WinMsgType.ON_PLAYER_PARAM_CHANGE, _refreshWindowWhenPlayerLevelChg);
    }

    protected override void _onHideWnd()
    {
        WinMsg.UnregisterMsg(WinMsgType.ON_PLAYER_PARAM_CHANGE, _refreshWindowWhenPlayerLevelChg);
    }

    protected override void _onReset()
    {
        if (_m_wItems != null)
        {
            WCGGGUIWndGrowUpProgressNodeItem item = null;
            for (int i = 0; i < _m_wItems.Count; ++i)
            {
                item = _m_wItems[i];
                if (item == null) { continue; }

                item.resetWnd();
            }

            _m_wItems.Clear();
        }

        // Restores the template choice to the first template for the next build.
        _m_iTempIndex = 0;
    }

    protected override void _onDiscard()
    {
        if (_m_wItems != null)
        {
            WCGGGUIWndGrowUpProgressNodeItem item = null;
            for (int i = 0; i < _m_wItems.Count; ++i)
            {
                item = _m_wItems[i];
                if (item == null) { continue; }

                item.discard();
            }

            _m_wItems.Clear();
            _m_wItems = null;
        }
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd) { return; }

        _m_wItems = new List<WCGGGUIWndGrowUpProgressNodeItem>();

        WCGGGUIWndGrowUpProgressNodeItem item = null;
        // Builds one node per non-null progress entry; null entries are skipped, but their index
        // still counts for template parity.
        for (int i = 0; i < WCGSingleton<WCGRefCoreMgr>.instance.groupUpProgressList.Count; ++i)
        {
            if (WCGSingleton<WCGRefCoreMgr>.instance.groupUpProgressList[i] == null)
            { continue; }

            _m_iTempIndex = i;

            item = addItemWnd();
            // A failed creation ends the whole build, leaving later entries without nodes.
            if (item == null)
            { return; }
            item.showWnd();

            item.InitData(WCGSingleton<WCGRefCoreMgr>.instance.groupUpProgressList[i]);
      
            // The connector line to the next node is enabled for every node except the final entry
            // in the list.
            item.SetAsLastOne(i != WCGSingleton<WCGRefCoreMgr>.instance.groupUpProgressList.Count - 1);
            _m_wItems.Add(item);
        }
    }

    #endregion

    void _refreshWindowWhenPlayerLevelChg(params object[] _objs)
    {
        RefreshWindow();
    }

    /// <summary>
    /// Every node receives the same player level and current progress level and decides its own
    /// look from them.
    /// </summary>
    public void RefreshWindow()
    {
        if (wnd == null) { return; }

        long playerLevel = WCGSingleton<WCGPlayerMgr>.instance.playerInfo[EWCGPlayerParam.LEVEL];
        for (int i = 0; i < _m_wItems.Count; ++i)
        {
            if (_m_wItems[i] == null) { continue; }
            _m_wItems[i].refreshData(playerLevel, WCGSingleton<WCGGrowUpProgressMgr>.instance.CurProgressInfo.Level);
        }
    }

    /// <summary>
    /// Collapses every go-to panel, then computes a horizontal scroll ratio that places the current
    /// progress level relative to the grid width.
    /// </summary>
    public void LocateLevelInCenterAndAllItemChgToSmall()
    {
        if (_m_wItems == null) { return; }

        for (int i = 0; i < _m_wItems.Count; ++i)
        {
            if (_m_wItems[i] == null) { continue; }
            _m_wItems[i].GoToPanelChgToSmall();
        }

        // Needs at least one item, since the item width is read from item 0.
        if (_m_wItems.Count == 0 || wnd == null) { return; }

        long taskLevel = WCGSingleton<WCGGrowUpProgressMgr>.instance.CurProgressInfo.Level;
        float gridWidth = (wnd.transform as RectTransform).rect.width;
        float itemWidth = (_m_wItems[0].wnd.transform as RectTransform).rect.width;
        // Worked example: item width 100, grid width 1000, 10 items and level 3 give 300.
        // Subtracting (5 - 3) * 1000 / 10 = 200 leaves 100, subtracting half an item leaves 50,
        // and the ratio is 1 - 50 / 100 / 10 = 0.95.
        float locateOrgX = itemWidth * taskLevel;
        locateOrgX -= (_m_wItems.Count * 0.5f - taskLevel) * gridWidth / _m_wItems.Count;
        locateOrgX -= itemWidth / 2;
        // The offset is divided by the total item width (item width times count) and subtracted
        // from 1 before it is handed to moveToHorizontalRate.
        float locateRateX = 1.0f - locateOrgX / itemWidth / _m_wItems.Count;

        moveToHorizontalRate(locateRateX);
    }
}

/// <summary>
/// 成长 - item
/// </summary>
public class WCGGGUIWndGrowUpProgressNodeItem : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoGrowUpProgressNodeItem>
{
    #region 数据

    // sub
    WCGGGUIWndGrowUpProgressNodeGoToPanel _m_wGoToPanel = null;

    // params
    WCGGrowUpProgressRefObj _m_ref = null;
    #endregion

    #region 继承和实现方法

    public WCGGGUIWndGrowUpProgressNodeItem(WCGGGUIMonoGrowUpProgressNodeItem _wnd)
        : base(_wnd)
    {
    }

    protected override void _onShowWnd()
    {
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
        if (_m_wGoToPanel != null)
        { _m_wGoToPanel.resetWnd(); }
    }

    protected override void _onDiscard()
    {
        if (_m_wGoToPanel != null)
        { _m_wGoToPanel.discard(); }
        _m_wGoToPanel = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd) { return; }

        // sub init
        if (wnd.monoGoToPanel != null)
        { _m_wGoToPanel = new WCGGGUIWndGrowUpProgressNodeGoToPanel(wnd.monoGoToPanel); }

        ALUGUICommon.combineBtnClick(wnd.btnShowGoToPanel, _onClick);

        // Panels start collapsed.
        GoToPanelChgToSmall();
    }
    #endregion

    /// <summary>
    /// Stores only a new reference; passing the same one again skips the label update.
    /// </summary>
    public void InitData(WCGGrowUpProgressRefObj _ref)
    {
        if (_ref == null) { return; }
        if (_m_ref == _ref) { return; }

        _m_ref = _ref;

        ALUGUICommon.setLabelTxt(wnd.txtLevel,
            string.Format(WCGSingleton<WCGTextTranslate>.instance.getLanguage("$*progress_task_level"),_m_ref.level));
    }

    /// <summary>
    /// Compares the player level and the current progress level with this node's level. Example:
    /// with node level 10, player level 12 and progress level 10, the node gets Touched level state
    /// and Cur task state. With player level 8 it gets NoTouch, and its task state and go-to panel
    /// are hidden.
    /// </summary>
    public void refreshData(long _playerLevel, long _taskLevel)
    {
        if (null == wnd) { return; }

        if (_playerLevel < _m_ref.level)
        {
            wnd.ChgLevelState(EGrowUpLevelState.NoTouch);

            ALUGUICommon.setGameObjEnable(wnd.goTaskStateContainer, false);

            if (_m_wGoToPanel != null)
            { _m_wGoToPanel.hideWnd(); }

            // Returning here leaves the task state untouched for nodes the player hasn't reached.
            return;
        }
        else
        {
            ALUGUICommon.setGameObjEnable(wnd.goTaskStateContainer, true);

            if (_m_wGoToPanel != null)
            {
                _m_wGoToPanel.showWnd();
                // Panel content is refreshed on every pass for reached nodes.
                _m_wGoToPanel.SetData(_m_ref);
            }
        }

        if (_playerLevel > _m_ref.level)
        { wnd.ChgLevelState(EGrowUpLevelState.Touched); }
        else if (_playerLevel == _m_ref.level)
        { wnd.ChgLevelState(EGrowUpLevelState.Cur); }
            
        if (_taskLevel > _m_ref.level)
        { wnd.ChgTaskState(EGrowUpTaskState.Finished); }
        else if (_taskLevel == _m_ref.level)
        { wnd.ChgTaskState(EGrowUpTaskState.Cur); }
        else
        { wnd.ChgTaskState(EGrowUpTaskState.NoFinish); }
    }

    public void GoToPanelChgToSmall()
    {
        if (_m_wGoToPanel != null)
        { _m_wGoToPanel.ChgToSmall(); }
    }

    /// <summary>
    /// True enables the next-node line; the grid passes false only for the last entry.
    /// </summary>
    public void SetAsLastOne(bool _value)
    {
        ALUGUICommon.setGameObjEnable(wnd.goNextNodLine, _value);
    }

    //
    // =======================================================================
    //
    void _onClick(GameObject _go)
    {
        // Lets the panel decide how to react to a click on its node.
        if (_m_wGoToPanel != null)
        { _m_wGoToPanel.ChgPanelByClickParent(); }
    }
}

/// <summary>
/// 成长 - 任务列表
/// </summary>
public class WCGGGUIWndGrowUpProgressTaskGrid : _AWCGGGUIBasicSubWndContainer<
WCGGGUIMonoGrowUpProgressTaskItem,
WCGGGUIMonoGrowUpProgressTaskGrid,
WCGGGUIWndGrowUpProgressTaskItem>
{
    /// <summary>
    /// Row wrappers in display order; rows beyond the current node count stay in the list, hidden,
    /// for reuse.
    /// </summary>
    List<WCGGGUIWndGrowUpProgressTaskItem> _m_wItems = null;

    #region 继承和实现方法

    public WCGGGUIWndGrowUpProgressTaskGrid(WCGGGUIMonoGrowUpProgressTaskGrid _wnd)
        : base(_wnd)
    {
    }

    protected override WCGGGUIWndGrowUpProgressTaskItem _createItemWnd(WCGGGUIMonoGrowUpProgressTaskItem _itemMono)
    {
        return new WCGGGUIWndGrowUpProgressTaskItem(_itemMono);
    }

    protected override void _onShowWnd()
    {
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
        if (_m_wItems != null)
        {
            WCGGGUIWndGrowUpProgressTaskItem item = null;
            for (int i = 0; i < _m_wItems.Count; ++i)
            {
                item = _m_wItems[i];
                if (item == null) { continue; }

                item.resetWnd();
            }

            _m_wItems.Clear();
        }
    }

    protected override void _onDiscard()
    {
        if (_m_wItems != null)
        {
            WCGGGUIWndGrowUpProgressTaskItem item = null;
            for (int i = 0; i < _m_wItems.Count; ++i)
            {
                item = _m_wItems[i];
                if (item == null) { continue; }

                item.discard();
            }

            _m_wItems.Clear();
            _m_wItems = null;
        }
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd) { return; }

        _m_wItems = new List<WCGGGUIWndGrowUpProgressTaskItem>();
    }
    #endregion

    /// <summary>
    /// Reuses existing rows and adds new ones only when the node list is longer. Example: 5 rows
    /// and 3 nodes fill rows 0 to 2 and hide rows 3 and 4; 3 rows and 5 nodes add two rows.
    /// </summary>
    public void SetData(GrowUpProgressInfo _info)
    {
        if (wnd == null || _info == null || _info.NodeList == null) { return; }

        int itemCount = 0;
        WCGGGUIWndGrowUpProgressTaskItem item = null;
        for (int i = 0; i < _info.NodeList.Count; ++i)
        {
            if (i >= _m_wItems.Count)
            {
                item = addItemWnd();
                _m_wItems.Add(item);
            }
            else
            {
                item = _m_wItems[i];
            }

            // Showing before SetData subscribes the row to state changes, and SetData then fills
            // it.
            item.showWnd();
            item.SetData(_info.NodeList[i]);

            ++itemCount;
        }

        for (int j = itemCount; j < _m_wItems.Count; ++j)
        {
            _m_wItems[j].hideWnd();
        }
    }
}

/// <summary>
/// 成长 - 任务item
/// </summary>
public class WCGGGUIWndGrowUpProgressTaskItem : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoGrowUpProgressTaskItem>
{
    // sub
    WCGGGUIWndTaskRewardGrid _m_wItemGrid = null;
    // params
    EWCGUIViewType _m_eViewType = EWCGUIViewType.NONE;
    /// <summary>
    /// Node whose task state and rewards this row shows; compared by reference in SetData.
    /// </summary>
    GrowUpProgressNodeInfo _m_nodeInfo = null;

    #region 继承和实现方法

    public WCGGGUIWndGrowUpProgressTaskItem(WCGGGUIMonoGrowUpProgressTaskItem _wnd)
        : base(_wnd)
    {
    }

    protected override void _onShowWnd()
    {
        // Subscriptions last only while the row is shown and are removed in _onHideWnd; the
        // immediate refresh covers changes missed while hidden.
        WCGSingleton<WCGGrowUpProgressMgr>.instance.AcSubTaskStateChg += _refreshState;
        WinMsg.RegisterMsg(WinMsgType.ON_PLAYER_PARAM_CHANGE, _onPlayerParamChg);
        _refreshState();
    }

    protected override void _onHideWnd()
    {
        WCGSingleton<WCGGrowUpProgressMgr>.instance.AcSubTaskStateChg -= _refreshState;
        WinMsg.UnregisterMsg(WinMsgType.ON_PLAYER_PARAM_CHANGE, _onPlayerParamChg);
    }

    protected override void _onReset()
    {
        if (_m_wItemGrid != null)
        { _m_wItemGrid.resetWnd(); }
    }

    protected override void _onDiscard()
    {
        if (_m_wItemGrid != null)
        { _m_wItemGrid.discard(); }
        _m_wItemGrid = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd) { return; }

        // init subs
        if (wnd.monoItemGrid != null)
        { _m_wItemGrid = new WCGGGUIWndTaskRewardGrid(wnd.monoItemGrid); }
        
        // init others
        ALUGUICommon.combineBtnClick(wnd.goGoTo, _onClickGoTo);
        ALUGUICommon.combineBtnClick(wnd.goFetch, _onClickFetch);
        // Starts with no target view, so the go button does nothing until SetData.
        _m_eViewType = EWCGUIViewType.NONE;
    }
    #endregion

    public void SetData(GrowUpProgressNodeInfo _nodeInfo)
    {
        if (_nodeInfo == null || _nodeInfo.RefObj == null) { return; }
        // The same node again only refreshes the buttons and skips the text and reward rebuild.
        if (_m_nodeInfo == _nodeInfo) { 
            _refreshState(); 
            return; 
        }

        _m_nodeInfo = _nodeInfo;
        _refreshState();
        
        // The go button's target view comes from the node's reference data.
        _m_eViewType = _nodeInfo.RefObj.go_to;

        ALUGUICommon.setLabelTxt(wnd.txtDesc,
            WCGSingleton<WCGTextTranslate>.instance.getLanguage(_nodeInfo.RefObj.desc));

        if (_m_wItemGrid != null)
        {
            List<ItemShowData> listItemShow = new List<ItemShowData>();
            // The reward list is rebuilt from the reward id each time a different node is set.
            ItemShowData.findItemList(_nodeInfo.RefObj.reward_id, listItemShow);
            _m_wItemGrid.setItemList(false, listItemShow.ToArray());
        }
    }

    /// <summary>
    /// Exactly one of go, fetch or fetched is shown, for UNREACH, REACH or RECIEVED; any other
    /// state hides all three.
    /// </summary>
    void _refreshState()
    {
        if (wnd == null || _m_nodeInfo == null) { return; }
        EWCGTaskState state = _m_nodeInfo.GetState();

        ALUGUICommon.setGameObjEnable(wnd.goGoTo, state == EWCGTaskState.UNREACH);
        ALUGUICommon.setGameObjEnable(wnd.goFetch, state == EWCGTaskState.REACH);
        ALUGUICommon.setGameObjEnable(wnd.goFetched, state == EWCGTaskState.RECIEVED);
    }

    /// <summary>
    /// Ignores notifications for other tasks, so each row refreshes only for its own node id.
    /// </summary>
    void _refreshState(long _taskId)
    {
        if (_m_nodeInfo == null || _m_nodeInfo.Id != _taskId)
        { return; }
        _refreshState();
    }

    void _onPlayerParamChg(params object[] _objs)
    {
        _refreshState();
    }

    void _onClickGoTo(GameObject _go)
    {
        if (EWCGUIViewType.NONE == _m_eViewType) { return; }

        if (WCGGStageMain.instance.judgeViewEnterEnable(_m_eViewType))
        {
            // The growth window is hidden before the target view is queued.
            WCGGGUIWndGrowUpAndAchieve.instance.hideWnd();
            WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(
                  new WCGGUIWndQueueMainReuseNode(_m_eViewType));
        }
    }

    void _onClickFetch(GameObject _go)
    {
        if (_m_nodeInfo == null) { return; }
        // Sends the reward request for this row's node id through the manager.
        WCGSingleton<WCGGrowUpProgressMgr>.instance.ReqTaskSubTaskReward(_m_nodeInfo.Id);
    }
}

/// <summary>
///  社区活动窗口管理器
/// </summary>
public class WCGGGUICustomActivityWndMgr : _IALBaseMonoTask
{
    /// <summary>
    /// Registers itself with the task manager at construction, so deal runs without a separate
    /// start call.
    /// </summary>
    public WCGGGUICustomActivityWndMgr()
    {
        _m_lWndList = new List<WCGGGUIWndActivityItemWnd>();

        ALMonoTaskMgr.instance.addMonoTask(this);
    }
    
    /// <summary>
    /// Guards Init so the activated and inactivated handlers are set only once.
    /// </summary>
    bool _m_bInited = false;
    /// <summary>
    /// One wrapper per activated view, found by view reference.
    /// </summary>
    List<WCGGGUIWndActivityItemWnd> _m_lWndList;

    public void Init()
    {
        if (_m_bInited)
        {
            return;
        }

        WCGSingleton<WCGCustomActivityMgr>.instance.SetWndActivatedEvent(DealWndActivated);
        WCGSingleton<WCGCustomActivityMgr>.instance.SetWndInactivatedEvent(DealWndInactivated);

        _m_bInited = true;
    }

    /// <summary>
    /// Wraps a newly activated view and refreshes it; a view already in the list is ignored, so no
    /// second wrapper is made.
    /// </summary>
    public void DealWndActivated(WCGGGUIMonoActivityItemWnd _wnd)
    {
        if (null == _wnd)
        {
            return;
        }

        WCGGGUIWndActivityItemWnd finWnd = _findItemWnd(_wnd);
        if (finWnd != null)
        {// 已经激活了
            return;
        }

        WCGGGUIWndActivityItemWnd wndContainer = new WCGGGUIWndActivityItemWnd(_wnd);
        _m_lWndList.Add(wndContainer);

        // 刷新
        wndContainer.refresh(false);
    }

    /// <summary>
    /// Discards the view's wrapper and removes it from the list; a view that was never activated is
    /// ignored.
    /// </summary>
    public void DealWndInactivated(WCGGGUIMonoActivityItemWnd _wnd)
    {
        if (null == _wnd)
        {
            return;
        }

        WCGGGUIWndActivityItemWnd finWnd = _findItemWnd(_wnd);
        if (null == finWnd)
        {// 本来就没有激活
            return;
        }

        finWnd.discard();
        _m_lWndList.Remove(finWnd);
    }

    /// <summary>
    /// Updates all wrappers and schedules itself again with a 0.5 delay, so it keeps running after
    /// the first call.
    /// </summary>
    public void deal()
    {
        _updateWnds();

        ALMonoTaskMgr.instance.addMonoTask(this, 0.5f);
    }

    /// <summary>
    /// Linear search by view reference; returns null when the view isn't tracked.
    /// </summary>
    protected WCGGGUIWndActivityItemWnd _findItemWnd(WCGGGUIMonoActivityItemWnd _wndMono)
    {
        if (null == _wndMono) { return null; }
        for (int i = 0; i < _m_lWndList.Count; ++i)
        {
            if (_m_lWndList[i].wnd == _wndMono)
            {
                return _m_lWndList[i];
            }
        }
        return null;
    }

    void _updateWnds()
    {
        for (int i = 0; i < _m_lWndList.Count; ++i)
        {
            _update(_m_lWndList[i]);
        }
    }

    protected void _update( WCGGGUIWndActivityItemWnd _wnd )
    {
        if( _wnd == null )
        {
            return;
        }
        
    }
}

/// 社区活动 - url btn
public class WCCGGGUIWndActivityItemURLBtn : _AWCCGGGUIBasicSubWnd<WCCGGGUIMonoActivityItemURLBtn>
{
    #region 继承和实现方法
    public WCCGGGUIWndActivityItemURLBtn(WCCGGGUIMonoActivityItemURLBtn _wnd)
        : base(_wnd)
    {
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
        if (null == wnd) { return; }

        ALUGUICommon.combineBtnClick( wnd.btn, _onClickSelectButton );
        
    }
    #endregion

    /// <summary>
    /// The url is joined directly with the query text, so it must already end where a parameter can
    /// start. cid is the player UID and sid is the login server id.
    /// </summary>
    void _onClickSelectButton(GameObject _go)
    {
        if ( wnd == null)
        { return; }

        // 打开浏览器
        Application.OpenURL(wnd.url +
            "cid=" + WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID +
            "&sid=" + WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.serverId);
    }
}

/// <summary>
/// Shows one activity's time and step grid, and refreshes the grid when player data or that
/// activity changes while shown.
/// </summary>
public class WCGGGUIWndActivityItemDetailWnd: _AWCCGGGUIBasicSubWnd<WCGGGUIMonoActivityItemDetailWnd>
{
    #region 数据
    /// <summary>
    /// Activity last passed to refreshWindow; the message handlers reuse it.
    /// </summary>
    WCGActivityInfo _m_aiActivity = null;

    // sub wnd
    WCGGGUIWndActivityStepGrid _m_wActivityStepGrid = null;
    #endregion

    #region 继承和实现方法
    public WCGGGUIWndActivityItemDetailWnd(WCGGGUIMonoActivityItemDetailWnd _wnd)
        : base(_wnd)
    {
    }

    /// <summary>
    /// The three message registrations are undone in _onHideWnd, so a hidden window ignores them.
    /// </summary>
    protected override void _onShowWnd()
    {
        WinMsg.RegisterMsg(WinMsgType.ON_PLAYER_PARAM_CHANGE, _onPlayerInfoChg);
        
        WinMsg.RegisterMsg(WinMsgType.ON_ACTIVITY_SERVER_STATE_CHG, _onActivityServerStateChg);
        WinMsg.RegisterMsg(WinMsgType.ON_ACTIVITY_UPDATE, _onActivityUpdate);

        if (_m_wActivityStepGrid != null)
        { _m_wActivityStepGrid.showWnd(); }
    }

    protected override void _onHideWnd()
    {
        WinMsg.UnregisterMsg(WinMsgType.ON_PLAYER_PARAM_CHANGE, _onPlayerInfoChg);

        WinMsg.UnregisterMsg(WinMsgType.ON_ACTIVITY_SERVER_STATE_CHG, _onActivityServerStateChg);
        WinMsg.UnregisterMsg(WinMsgType.ON_ACTIVITY_UPDATE, _onActivityUpdate);
    }

    protected override void _onReset()
    {
        if (_m_wActivityStepGrid != null)
        { _m_wActivityStepGrid.resetWnd(); }
    }

    protected override void _onDiscard()
    {
        if (_m_wActivityStepGrid != null)
        { _m_wActivityStepGrid.discard(); }
        _m_wActivityStepGrid = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd) { return; }

        // create subs
        if (wnd.monoStepGrid != null)
        { _m_wActivityStepGrid = new WCGGGUIWndActivityStepGrid(wnd.monoStepGrid); }
    }
    #endregion

    #region 子窗口可以沿用的方法
    /// <summary>
    /// The activity is stored before the null checks, so later messages use it even when this call
    /// returns early.
    /// </summary>
    public void refreshWindow(WCGActivityInfo _activity)
    {
        _m_aiActivity = _activity;
        if (wnd == null || _activity == null) { return; }

        // sub
        if (_m_wActivityStepGrid != null)
        {
            _m_wActivityStepGrid.refreshWindow(_activity);
        }

        ALUGUICommon.setLabelTxt(wnd.txtActivityTime, _m_aiActivity.getActivityTime());

    }
    #endregion
    
    /// <summary>
    /// Any player parameter change refreshes the step grid for the stored activity.
    /// </summary>
    void _onPlayerInfoChg(params object[] _objs)
    {
        if (wnd == null || _m_aiActivity == null) { return; }

        if (_m_wActivityStepGrid != null)
        {
            _m_wActivityStepGrid.refreshWindow(_m_aiActivity);
        }
    }

    void _onActivityServerStateChg(params object[] _objs)
    {
        // The first message argument is read as a long activity id; only messages for the stored
        // activity refresh the step grid.
        if (_m_aiActivity == null || _m_aiActivity.id != (long)_objs[0]) { return; }

        if (_m_wActivityStepGrid != null)
        {
            _m_wActivityStepGrid.refreshWindow(_m_aiActivity);
        }
    }

    void _onActivityUpdate(params object[] _objs)
    {
        // Uses the same activity id filter as _onActivityServerStateChg.
        if (_m_aiActivity == null || _m_aiActivity.id != (long)_objs[0]) { return; }

        if (_m_wActivityStepGrid != null)
        {
            _m_wActivityStepGrid.refreshWindow(_m_aiActivity);
        }
    }
}
