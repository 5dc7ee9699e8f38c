/*
 * Controls one step row of an activity. On init it binds the get-reward and go-to buttons and
 * builds optional reward and cost grids that are shown and reset with the row. refreshWindow fills
 * the name, description, state markers and grids from a WCGActivityStepInfo, which it also keeps
 * for both button handlers.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndActivityStepItem : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoActivityStepItem>
{
    // private
    private WCGGGUIWndTaskRewardGrid                _m_wRewardGrid;            // 活动奖励
    private WCGGGUIWndCommonPlayerResGrid           _m_wCostResGrid;           // 阶段消耗列表
    private WCGActivityStepInfo                     _m_asiActivityStep;        // 活动阶段

    #region 构造函数
    public WCGGGUIWndActivityStepItem(WCGGGUIMonoActivityStepItem _wnd)
        : base(_wnd)
    {
        
    }
    #endregion

    protected override void _onShowWnd()
    {
        if(_m_wRewardGrid != null)
        {
            _m_wRewardGrid.showWnd();
        }
        if(_m_wCostResGrid != null)
        {
            _m_wCostResGrid.showWnd();
        }
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
        if (_m_wRewardGrid != null)
        {
            _m_wRewardGrid.resetWnd();
        }
        if(_m_wCostResGrid != null)
        {
            _m_wCostResGrid.resetWnd();
        }
    }

    protected override void _onDiscard()
    {
        if (_m_wRewardGrid != null)
        {
            _m_wRewardGrid.discard();
        }
        _m_wRewardGrid  = null;

        if (_m_wCostResGrid != null)
        {
            _m_wCostResGrid.discard();
        }
        _m_wCostResGrid = null;

        _m_asiActivityStep = null;
    }

    #region override
    protected override void _onWndInitDone()
    {
        if(null == wnd)
        {
            return;
        }
        ALUGUICommon.combineBtnClick(wnd.getRewardBtn,  _onClickGetRewardBtn);
        ALUGUICommon.combineBtnClick(wnd.goToBtn,       _onClickGoToBtn);
        if (wnd.monoRewardGrid != null)
        {
            _m_wRewardGrid = new WCGGGUIWndTaskRewardGrid(wnd.monoRewardGrid);
        }
        if(wnd.monoPlayerResCostGrid != null)
        {
            _m_wCostResGrid = new WCGGGUIWndCommonPlayerResGrid(wnd.monoPlayerResCostGrid);
        }
    }
    #endregion
    #region public
    public void refreshWindow(WCGActivityStepInfo _stepInfo)
    {
        // The step is stored before the null checks, so the buttons act on the latest step even
        // when the view is missing; a null step also clears it, making both buttons do nothing.
        _m_asiActivityStep = _stepInfo;
        if (null == wnd || _stepInfo == null)
        {
            return;
        }
        
        ALUGUICommon.setLabelTxt(wnd.txtName,               _stepInfo.name);
        ALUGUICommon.setLabelTxt(wnd.txtDesc,               _stepInfo.desc);
        // One marker per known state, as in the activity entry: e.g. UN_REACH shows only
        // noComplete, and states outside the four show none.
        ALUGUICommon.setGameObjEnable(wnd.canGetReward,     (_stepInfo.state == EWCGActivityState.REACH));
        ALUGUICommon.setGameObjEnable(wnd.gotRewardDone,    (_stepInfo.state == EWCGActivityState.RECEIVE));
        ALUGUICommon.setGameObjEnable(wnd.noComplete,       (_stepInfo.state == EWCGActivityState.UN_REACH));
        ALUGUICommon.setGameObjEnable(wnd.canNotJoin,       (_stepInfo.state == EWCGActivityState.CAN_NOT_JOIN));

        if(_m_wRewardGrid != null)
        {
            // Passes whether the reward was already received so the grid can mark it, along with
            // the step's display items as an array.
            _m_wRewardGrid.setItemList((_stepInfo.state == EWCGActivityState.RECEIVE), _stepInfo.itemShowList.ToArray());
        }
        if (_m_wCostResGrid != null)
        {
            _m_wCostResGrid.refreshWidnow(_stepInfo.stepRef.res_cost_list);
        }
    }
    #endregion

    private void _onClickGetRewardBtn(GameObject _go)
    {
        if (_m_asiActivityStep == null)
        {
            return;
        }
        // Uses this row's own activity id, step and done count, so the request names the step
        // shown in this row.
        WCGSingleton<WCGActivityMgr>.instance.reqActivityDone(_m_asiActivityStep.activityId, _m_asiActivityStep.step, _m_asiActivityStep.doneTimes);
    }

    private void _onClickGoToBtn(GameObject _go)
    {
        if(_m_asiActivityStep == null)
        {
            return;
        }
        // The go-to action is only allowed for an unreached step; every other state shows a tip
        // and stops.
        if(_m_asiActivityStep.state != EWCGActivityState.UN_REACH)
        {
            WCGGGUIWndCenterTips.instance.showTextInfo("#*active_can_not_go");
            return;
        }
        // The step's go_to target is queued as a reusable main-view node only when the stage
        // reports that view can be entered; otherwise the click does nothing.
        if (WCGGStageMain.instance.judgeViewEnterEnable(_m_asiActivityStep.stepRef.go_to))
        {
            WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIWndQueueMainReuseNode(_m_asiActivityStep.stepRef.go_to));
        }
    }
}
