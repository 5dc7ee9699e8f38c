/*
 * Drives the active-score progress panel: a slider and label showing how far the player's score
 * has moved past the previous box threshold toward the current active box, plus an animation that
 * counts score up as finished tasks deliver it. Each finished task gets a value-change task that
 * eases its displayed value toward a target fed by addTaskShowTarValue. A single refresh task
 * redraws the panel from the sum of those values every frame. Both kinds of frame task re-queue
 * themselves only while the serial they captured matches the static _g_iTaskValueChgSerialize, so
 * bumping that counter stops every pending one. Once all animations have finished and been
 * reported, the panel falls back to a static redraw from the stored score.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

public class WCGGGUIWndTaskActive : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoTaskActive>
{
    private WCGGGUIWndTaskActiveBoxItem _m_lBoxItem;
    /// <summary>
    /// Score gained past the previous box threshold, which is the progress within the current box
    /// span; recomputed in _onShowWnd and refreshBox.
    /// </summary>
    private long _m_iLastActive;
    /// <summary>
    /// Width of the current box span: the current box's required score minus the previous box's, or
    /// minus 0 when there is no previous box.
    /// </summary>
    private long _m_iCurBoxIncrease;
    /// <summary>
    /// True from the first addTaskDoneSpeedTask of a batch until _checkAllTaskState finds every
    /// animation finished and reported; it selects the animated path in refreshCurShowNum.
    /// </summary>
    private bool _m_bIsTaskDoing;
    /// <summary>
    /// One entry per task instance being animated; addTaskDoneSpeedTask never adds a second entry
    /// for an instance id already listed.
    /// </summary>
    private List<WCGGGUIWndTaskDoneValueChgTask> _m_lDoingValueChgTaskList = new List<WCGGGUIWndTaskDoneValueChgTask>();
    /// <summary>
    /// Generation counter shared by every instance of this window, since it is static; a frame task
    /// stops re-queueing once this differs from the value it captured, so a bump from any instance
    /// halts all pending ones.
    /// </summary>
    protected static int _g_iTaskValueChgSerialize = 1;

    public WCGGGUIWndTaskActive(WCGGGUIMonoTaskActive _wnd) : base(_wnd)
    {
    }

    /// <summary>
    /// A box whose prize is ready is claimed from the server; a box in any other state only queues
    /// a detail popup.
    /// </summary>
    public void _onClickBoxGroup(WCGGGUIWndTaskActiveBoxItem _boxItem)
    {
        if ((_boxItem != null) && (_boxItem.taskBox != null))
        {
            if (_boxItem.taskBox.state == EWCGTaskState.REACH)
            {
                // Blocks repeat claims until onPickUpBoxReward re-enables the button on either
                // outcome.
                _boxItem.setClickButtonEnable(false);
                WCGSingleton<WCGTaskMgr>.instance.reqPickUpTaskActiveBoxPrize();
            }
            else
            {
                WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIWndQueueTaskActiveBoxDetailNode(_boxItem.taskBox));
            }
        }
    }

    /// <summary>
    /// Writes the weekly active label as current over maximum; it does nothing while the panel is
    /// hidden.
    /// </summary>
    private void _onPlayerInfoChg(params object[] _objs)
    {
        if ((base.wnd != null) && base.isShow)
        {
            GarvaFen.ALUGUICommon.setLabelTxt(base.wnd.txtWeekActive, string.Format("{0}/{1}", WCGSingleton<WCGPlayerMgr>.instance.playerInfo[EWCGPlayerParam.TASK_WEEK_ACTIVE_SCORE], WCGSingleton<WCGRefCoreMgr>.instance.general.task_weekly_active_max));
        }
    }

    /// <summary>
    /// Starts animating one finished task. A repeat call for an instance already in the list is
    /// ignored, so the first speed and particle count stay in effect.
    /// </summary>
    public void addTaskDoneSpeedTask(long _taskInstanceId, float _speed, int _particleCount)
    {
        WCGGGUIWndTaskDoneValueChgTask task = this._getTaskSpeedChgTask(_taskInstanceId);
        if (task == null)
        {
            // Only the first task of a batch bumps the serial and starts the single refresh task;
            // later tasks join the running batch and capture the same serial value.
            if (!this._m_bIsTaskDoing)
            {
                _g_iTaskValueChgSerialize++;
                GarvaFen.ALMonoTaskMgr.instance.addNextFrameTask(new WCGMonoTaskRefreshTask(this));
            }
            task = new WCGGGUIWndTaskDoneValueChgTask(_taskInstanceId, _speed, _particleCount);
            // The task re-queues itself from deal every frame; listing it lets the refresh task
            // sum its value and check its state.
            GarvaFen.ALMonoTaskMgr.instance.addNextFrameTask(task);
            this._m_lDoingValueChgTaskList.Add(task);
            this._m_bIsTaskDoing = true;
        }
    }

    /// <summary>
    /// Routes one score arrival to its task's animation, raising the target and counting one step
    /// toward the particle count; calls for an instance with no animation are dropped.
    /// </summary>
    public void addTaskShowTarValue(long _taskInstanceId, int _addNum)
    {
        WCGGGUIWndTaskDoneValueChgTask task = this._getTaskSpeedChgTask(_taskInstanceId);
        if (task != null)
        {
            task.addDoneValue(_addNum);
        }
    }

    /// <summary>
    /// Called every frame through the refresh task. It reports at most one task per call: the first
    /// task that is finished but not yet reported, so reports spread over consecutive frames.
    /// </summary>
    protected void _checkAllTaskState()
    {
        WCGGGUIWndTaskDoneValueChgTask task = this._getDoneValueChgAndNotShowTask();
        if (task == null)
        {
            // The batch ends only when every listed task is finished and reported; a task still
            // counting up or still waiting for particles keeps it running.
            if (this._m_lDoingValueChgTaskList.Count == this._getDoneValueChgAndNotShowTaskCount())
            {
                // Clearing the flag first makes refreshWindow take the static refreshBox path;
                // after the serial bump, the next deal of each frame task neither redraws nor
                // re-queues.
                this._m_bIsTaskDoing = false;
                _g_iTaskValueChgSerialize++;
                this.refreshWindow();
                this._m_lDoingValueChgTaskList.Clear();
            }
        }
        else
        {
            // Reports the instance id once its count-up has caught up; setSortShow then keeps
            // _getDoneValueChgAndNotShowTask from returning this task again.
            WCGGGUIWndDailyTask.instance.onTaskActiveMotionDone(task.taskInstanceId);
            task.setSortShow();
        }
    }

    /// <summary>
    /// Counts finished and reported tasks; it equals the list count only when nothing is left to
    /// animate or report.
    /// </summary>
    protected int _getDoneValueChgAndNotShowTaskCount()
    {
        int count = 0;
        for (int i = 0; i < this._m_lDoingValueChgTaskList.Count; i++)
        {
            WCGGGUIWndTaskDoneValueChgTask task = this._m_lDoingValueChgTaskList[i];
            if ((task != null) && task.isDone && task.itemSortShow)
            {
                count++;
            }
        }
        return count;
    }

    protected WCGGGUIWndTaskDoneValueChgTask _getDoneValueChgAndNotShowTask()
    {
        for (int i = 0; i < this._m_lDoingValueChgTaskList.Count; i++)
        {
            WCGGGUIWndTaskDoneValueChgTask task = this._m_lDoingValueChgTaskList[i];
            if ((task != null) && (task.isDone && !task.itemSortShow))
            {
                return task;
            }
        }
        return null;
    }

    /// <summary>
    /// Sum of the animated values across the batch; added to _m_iLastActive, it gives the displayed
    /// score.
    /// </summary>
    protected float _getTotalTaskFloatValue()
    {
        float total = 0f;
        for (int i = 0; i < this._m_lDoingValueChgTaskList.Count; i++)
        {
            total += this._m_lDoingValueChgTaskList[i].curValue;
        }
        return total;
    }

    protected float _getTotalTaskTargetValue()
    {
        float total = 0f;
        for (int i = 0; i < this._m_lDoingValueChgTaskList.Count; i++)
        {
            total += this._m_lDoingValueChgTaskList[i].targetValue;
        }
        return total;
    }

    protected WCGGGUIWndTaskDoneValueChgTask _getTaskSpeedChgTask(long _taskInstanceId)
    {
        for (int i = 0; i < this._m_lDoingValueChgTaskList.Count; i++)
        {
            if (this._m_lDoingValueChgTaskList[i].taskInstanceId == _taskInstanceId)
            {
                return this._m_lDoingValueChgTaskList[i];
            }
        }
        return null;
    }

    protected override void _onDiscard()
    {
        // Stops any frame tasks still queued for this window, since their deal only re-queues on a
        // matching serial.
        _g_iTaskValueChgSerialize++;
        if (this._m_lBoxItem != null)
        {
            this._m_lBoxItem.discard();
        }
        this._m_lBoxItem = null;
    }

    protected override void _onHideWnd()
    {
        WinMsg.UnregisterMsg(WinMsgType.ON_PLAYER_PARAM_CHANGE, new BroadcastCallBack(this._onPlayerInfoChg));
    }

    protected override void _onReset()
    {
        if (this._m_lBoxItem != null)
        {
            this._m_lBoxItem.resetWnd();
        }
    }

    protected override void _onShowWnd()
    {
        // Paired with the unregister in _onHideWnd.
        WinMsg.RegisterMsg(WinMsgType.ON_PLAYER_PARAM_CHANGE, new BroadcastCallBack(this._onPlayerInfoChg));
        long activeScore = WCGSingleton<WCGPlayerResourceMgr>.instance.getValue(EWCGCurrency.ACTIVE_SCORE);
        long preBoxScore = (WCGSingleton<WCGTaskMgr>.instance.preActiveBox != null) ? WCGSingleton<WCGTaskMgr>.instance.preActiveBox.need_active_score : 0L;
        // Example: score 130 with a previous box needing 100 and a current box needing 200 gives
        // progress 30 and span 100.
        this._m_iLastActive = activeScore - preBoxScore;
        this._m_iCurBoxIncrease = WCGSingleton<WCGTaskMgr>.instance.activeBox.boxRef.need_active_score - preBoxScore;
    }

    protected override void _onWndInitDone()
    {
        if (null == base.wnd)
        {
            return;
        }
        if (base.wnd.monoActiveBox != null)
        {
            this._m_lBoxItem = new WCGGGUIWndTaskActiveBoxItem(base.wnd.monoActiveBox);
            this._m_lBoxItem.onClickBoxGroup += new System.Action<WCGGGUIWndTaskActiveBoxItem>(this._onClickBoxGroup);
        }
        this._m_bIsTaskDoing = false;
    }

    /// <summary>
    /// Success redraws the box from its state, which also re-enables the button; failure only
    /// re-enables it so the player can retry.
    /// </summary>
    public void onPickUpBoxReward(long _boxId, bool _isSuccess)
    {
        if (_isSuccess)
        {
            this._m_lBoxItem.updateBoxState();
        }
        else
        {
            this._m_lBoxItem.setClickButtonEnable(true);
        }
    }

    public void onUpdateTaskActiveScore(bool _animShow)
    {
        if (this._m_lBoxItem != null)
        {
            // With animation, the box sees the stored progress plus the animated sum, e.g. 30 +
            // 12.6 = 42.6; without it, only the stored progress.
            this._m_lBoxItem.updateBoxState(!_animShow ? ((float) this._m_iLastActive) : (this._m_iLastActive + this._getTotalTaskFloatValue()));
        }
    }

    public void refreshBox()
    {
        // Runs before the recompute below, so the box gets the progress stored by the previous
        // show or refresh.
        this.onUpdateTaskActiveScore(false);
        long activeScore = WCGSingleton<WCGPlayerResourceMgr>.instance.getValue(EWCGCurrency.ACTIVE_SCORE);
        long preBoxScore = (WCGSingleton<WCGTaskMgr>.instance.preActiveBox != null) ? WCGSingleton<WCGTaskMgr>.instance.preActiveBox.need_active_score : 0L;
        this._m_iLastActive = activeScore - preBoxScore;
        this._m_iCurBoxIncrease = WCGSingleton<WCGTaskMgr>.instance.activeBox.boxRef.need_active_score - preBoxScore;
        // A box whose prize is ready shows a full bar whatever the ratio; otherwise the bar is
        // progress over span, e.g. 30 / 100 = 0.3 with the label "30/100".
        if (WCGSingleton<WCGTaskMgr>.instance.activeBox.state == EWCGTaskState.REACH)
        {
            GarvaFen.ALUGUICommon.setSliderScale(base.wnd.sldActive, 1f);
        }
        else
        {
            GarvaFen.ALUGUICommon.setSliderScale(base.wnd.sldActive, ((float) this._m_iLastActive) / ((float) this._m_iCurBoxIncrease));
        }
        GarvaFen.ALUGUICommon.setLabelTxt(base.wnd.txtActiveProgerss, string.Format("{0}/{1}", this._m_iLastActive, this._m_iCurBoxIncrease));
        this._showBox();
    }

    public void refreshCurShowNum()
    {
        if (this._m_bIsTaskDoing)
        {
            // Example: 30 + 12.6 = 42.6 over 100 fills 0.426 of the bar, while the label truncates
            // the sum and reads "42/100".
            float animatedScore = this._m_iLastActive + this._getTotalTaskFloatValue();
            GarvaFen.ALUGUICommon.setSliderScale(base.wnd.sldActive, animatedScore / ((float) this._m_iCurBoxIncrease));
            GarvaFen.ALUGUICommon.setLabelTxt(base.wnd.txtActiveProgerss, string.Format("{0}/{1}", this._m_iLastActive + ((int) this._getTotalTaskFloatValue()), this._m_iCurBoxIncrease));
            this.onUpdateTaskActiveScore(true);
            // Runs after the redraw, so a finished batch falls through to refreshWindow within
            // this same call.
            this._checkAllTaskState();
        }
        else
        {
            this.refreshBox();
        }
    }

    public void refreshWindow()
    {
        GarvaFen.ALUGUICommon.setLabelTxt(base.wnd.txtWeekActive, string.Format("{0}/{1}", WCGSingleton<WCGPlayerMgr>.instance.playerInfo[EWCGPlayerParam.TASK_WEEK_ACTIVE_SCORE], WCGSingleton<WCGRefCoreMgr>.instance.general.task_weekly_active_max));
        // The weekly label comes first, then the bar by whichever path the flag selects, then the
        // box.
        this.refreshCurShowNum();
        this._showBox();
    }

    private void _showBox()
    {
        if (this._m_lBoxItem != null)
        {
            // Shows the item before setBox, which hides it again when the task manager has no
            // active box.
            this._m_lBoxItem.showWnd();
            this._m_lBoxItem.setBox(WCGSingleton<WCGTaskMgr>.instance.activeBox);
        }
    }

    /// <summary>
    /// Animates one task's score. curValue eases from 0 toward targetValue, which grows as
    /// particles arrive; the task counts as finished only when every particle has arrived and the
    /// value has caught up.
    /// </summary>
    protected class WCGGGUIWndTaskDoneValueChgTask : GarvaFen._IALBaseMonoTask
    {
        private int _m_iSerialize;
        private long _m_lTaskInstanceId;
        private float _m_fCurValue;
        private float _m_fTargetValue;
        private float _m_fSpeed;
        private GarvaFen.ALStepCounter _m_stStepCounter;
        private bool _m_bIsDone;
        private bool _m_bIsItemSortShow;

        public WCGGGUIWndTaskDoneValueChgTask(long _taskInstanceId, float _speed, int _particleCount)
        {
            // Captures the batch serial; deal stops re-queueing once the window bumps it.
            this._m_iSerialize = WCGGGUIWndTaskActive._g_iTaskValueChgSerialize;
            this._m_lTaskInstanceId = _taskInstanceId;
            this._m_fCurValue = 0f;
            this._m_fTargetValue = 0f;
            this._m_fSpeed = _speed;
            this._m_stStepCounter = new GarvaFen.ALStepCounter();
            this._m_stStepCounter.chgTotalStepCount(_particleCount);
            // _setDone is registered as the counter's all-done callback, with the particle count
            // as the total number of steps.
            this._m_stStepCounter.regAllDoneDelegate(new System.Action(this._setDone));
            // No particle comes for a task without active score: its count is done at once.
            this._m_bIsDone = _particleCount <= 0;
            this._m_bIsItemSortShow = false;
        }

        /// <summary>
        /// One particle's arrival: it counts one step and raises the target by that particle's
        /// score.
        /// </summary>
        public void addDoneValue(int _value)
        {
            this._m_stStepCounter.addDoneStepCount();
            this._m_fTargetValue += _value;
        }

        public void deal()
        {
            if (this._m_iSerialize == WCGGGUIWndTaskActive._g_iTaskValueChgSerialize)
            {
                if (this._m_fTargetValue > this._m_fCurValue)
                {
                    // Uses unscaled time, so time scale has no effect: at speed 20 and a 0.05 s
                    // frame the value rises by 1.0, then it is clamped so it never passes the
                    // target.
                    this._m_fCurValue += this._m_fSpeed * Time.unscaledDeltaTime;
                    if (this._m_fCurValue > this._m_fTargetValue)
                    {
                        this._m_fCurValue = this._m_fTargetValue;
                    }
                }
                // Re-queues even after catching up, because later particles may still raise the
                // target.
                GarvaFen.ALMonoTaskMgr.instance.addNextFrameTask(this);
            }
        }

        protected void _setDone()
        {
            this._m_bIsDone = true;
        }

        public void setSortShow()
        {
            this._m_bIsItemSortShow = true;
        }

        public float curValue
        {
            get
            {
                return this._m_fCurValue;
            }
        }

        public bool isDone
        {
            get
            {
                // Needs both conditions: with all particles in but value 8.4 of target 10, the
                // task is not yet finished.
                return (this._m_bIsDone && (this._m_fCurValue >= this._m_fTargetValue));
            }
        }

        public bool itemSortShow
        {
            get
            {
                return (this._m_bIsItemSortShow && (this._m_fCurValue >= this._m_fTargetValue));
            }
        }

        public long taskInstanceId
        {
            get
            {
                return this._m_lTaskInstanceId;
            }
        }

        public float targetValue
        {
            get
            {
                return this._m_fTargetValue;
            }
        }
    }

    /// <summary>
    /// Redraws the window once per frame for the current batch.
    /// </summary>
    protected class WCGMonoTaskRefreshTask : GarvaFen._IALBaseMonoTask
    {
        private int _m_iSerialize;
        private WCGGGUIWndTaskActive _m_wWnd;

        public WCGMonoTaskRefreshTask(WCGGGUIWndTaskActive _wnd)
        {
            this._m_iSerialize = WCGGGUIWndTaskActive._g_iTaskValueChgSerialize;
            this._m_wWnd = _wnd;
        }

        public void deal()
        {
            // The serial check comes first, so after a bump this task ends without redrawing.
            if (this._m_iSerialize == WCGGGUIWndTaskActive._g_iTaskValueChgSerialize)
            {
                this._m_wWnd.refreshCurShowNum();
                GarvaFen.ALMonoTaskMgr.instance.addNextFrameTask(this);
            }
        }
    }
}
