/*
 * Keeps the task rows of a daily task grid and updates them from the task manager. Rows are found
 * by task instance id for updates, rewards, swaps and removals, and by config task id only for
 * tutorial highlighting. Rows built through _createItemWnd are tracked in _m_lTaskWndList, and the
 * list's order sets their sibling order in sortAllItem. Removal either plays a hide animation and
 * discards the row in its callback, or discards the row at once after the task's active-score
 * animation has finished.
 */
using System.Collections.Generic;
using UnityEngine;

public class WCGGGUIWndTaskGrid : _AWCGGGUIBasicSubWndContainer<WCGGGUIMonoTaskItem, WCGGGUIMonoTaskGrid, WCGGGUIWndTaskItem>
{
    /// <summary>
    /// Holds only rows built through _createItemWnd; reset and discard just empty this list.
    /// </summary>
    private List<WCGGGUIWndTaskItem> _m_lTaskWndList = new List<WCGGGUIWndTaskItem>();
    
    public WCGGGUIWndTaskGrid(WCGGGUIMonoTaskGrid _containerMono) : base(_containerMono)
    {
    }

    protected override WCGGGUIWndTaskItem _createItemWnd(WCGGGUIMonoTaskItem _itemMono)
    {
        WCGGGUIWndTaskItem item = new WCGGGUIWndTaskItem(_itemMono);
        if (item != null)
        {
            _m_lTaskWndList.Add(item);
        }
        return item;
    }

    protected override void _onShowWnd()
    {
    }

    protected override void _onHideWnd()
    {

    }

    protected override void _onReset()
    {
        _m_lTaskWndList.Clear();
    }

    protected override void _onDiscard()
    {
        _m_lTaskWndList.Clear();
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
    }

    public void setTaskList(WCGTaskMgr _mgr)
    {
        if (_mgr == null)
        {
            return;
        }
        List<WCGTaskInfo> taskList = _mgr.taskList;
        for (int i = 0; i < taskList.Count; i++)
        {
            _refreshItem(taskList[i]);
        }
        sortAllItem();
    }

    /// <summary>
    /// The screen rect of the item of config task _taskId, for the tutorial to highlight; false when no item shows it.
    /// </summary>
    public bool getUIRectWithTaskID(long _taskId, out Rect _rect)
    {
        WCGGGUIWndTaskItem item = _m_lTaskWndList.Find(_item => null != _item && _item.TaskId == _taskId);
        return _AWCGTutorialNoticeRectDealer.getUIRect(null == item ? null : item.getGameObj(), out _rect);
    }

    public void refreshItem(WCGTaskInfo _task)
    {
        _refreshItem(_task);
    }

    /// <summary>
    /// 任务活跃度动效播放完成
    /// </summary>
    public void onTaskActiveMotionDone(long _taskInstanceId)
    {
        // Skips the hide animation, because the row goes once the task's active-score animation
        // has finished.
        _removeTaskNoAnim(_taskInstanceId);
        WCGGGUIWndDailyTask.instance.checkNotTaskMarkShow();
    }

    /// <summary>
    /// 排序所有列表
    /// </summary>
    public void sortAllItem()
    {
        // Sibling index follows list position, e.g. the third tracked row gets index 2; rows built
        // through _createItemWnd go to the end of the list.
        for (int i = 0; i < _m_lTaskWndList.Count; i++)
        {
            _m_lTaskWndList[i].wnd.transform.SetSiblingIndex(i);
        }
    }

    protected void _refreshItem(WCGTaskInfo _task)
    {
        if (_m_lTaskWndList != null)
        {
            // A known instance changes state, with the grid's target rect passed to the row; an
            // unknown instance gets a new row.
            WCGGGUIWndTaskItem item = _getTaskItem(_task.instanceId);
            if (item == null)
            {
                item = addItemWnd();
                if (item != null)
                {
                    item.setTaskItem(_task);
                }
            }
            else
            {
                item.chgState(_task.state, wnd.targetRect);
            }
        }
    }

    /// <summary>
    /// 替换任务
    /// </summary>
    public void onSwitchTask(long _srcTaskInstanceId, long _destTaskInstanceId)
    {
        // The source row hides first. Only in the animation callback, after that row is removed
        // and discarded, is the destination row added with its show animation. If the source row
        // is missing, nothing happens, not even for the destination.
        _removeTask(_srcTaskInstanceId, delegate()
        {
            WCGGGUIWndTaskItem item = _getTaskItem(_destTaskInstanceId);
            // Skipped when the destination already has a row.
            if (item == null)
            {
                item = addItemWnd();
                if (item == null)
                {
                    return;
                }
                WCGTaskInfo task = WCGSingleton<WCGTaskMgr>.instance.getTaskByInstanceId(_destTaskInstanceId);
                if (task == null)
                {
                    return;
                }
                item.setTaskItem(task);
                item.playTaskItemShow();
            }
        });
    }

    /// <summary>
    /// 领奖
    /// </summary>
    public void onPickUpReward(long _taskInstanceId)
    {
        WCGGGUIWndTaskItem item = _getTaskItem(_taskInstanceId);
        if (item == null)
        {
            return;
        }
        // The row gets the grid's target rect along with the reward pick-up.
        item.onPickUpReward(wnd.targetRect);
    }

    private void _removeTask(long _taskInstanceId, System.Action _action)
    {
        if (_m_lTaskWndList == null)
        {
            return;
        }
        WCGGGUIWndTaskItem taskItemWnd = _getTaskItem(_taskInstanceId);
        if (taskItemWnd == null)
        {
            return;
        }
        // The captured row is removed and discarded only when the hide animation completes, and
        // then the follow-up action runs.
        taskItemWnd.playTaskItemHide(delegate()
        {
            if (taskItemWnd != null)
            {
                _m_lTaskWndList.Remove(taskItemWnd);
                taskItemWnd.discard();
            }
            if (_action != null)
            {
                _action();
            }
        });
    }

    private void _removeTaskNoAnim(long _taskInstanceId)
    {
        if (_m_lTaskWndList == null)
        {
            return;
        }
        WCGGGUIWndTaskItem taskItemWnd = _getTaskItem(_taskInstanceId);
        if (taskItemWnd == null)
        {
            return;
        }
        // Same removal as _removeTask, without waiting for an animation.
        _m_lTaskWndList.Remove(taskItemWnd);
        taskItemWnd.discard();
    }

    /// <summary>
    /// Returns the first row with a matching instance id, skipping null rows.
    /// </summary>
    protected WCGGGUIWndTaskItem _getTaskItem(long _taskInstanceId)
    {
        if (_m_lTaskWndList == null)
        {
            return null;
        }
        WCGGGUIWndTaskItem tmpTaskItem = null;
        for (int i = 0; i < _m_lTaskWndList.Count; i++ )
        {
            tmpTaskItem = _m_lTaskWndList[i];
            if (tmpTaskItem == null)
            {
                continue;
            }
            if (tmpTaskItem.TaskInstanceId == _taskInstanceId)
            {
                return tmpTaskItem;
            }
        }
        return null;
    }

    /// <summary>
    /// Same search by config task id; the first match wins.
    /// </summary>
    protected WCGGGUIWndTaskItem _getTaskItemByTaskId(long _taskId)
    {
        if (_m_lTaskWndList == null)
        {
            return null;
        }
        WCGGGUIWndTaskItem tmpTaskItem = null;
        for (int i = 0; i < _m_lTaskWndList.Count; i++)
        {
            tmpTaskItem = _m_lTaskWndList[i];
            if (tmpTaskItem == null)
            {
                continue;
            }
            if (tmpTaskItem.TaskId == _taskId)
            {
                return tmpTaskItem;
            }
        }
        return null;
    }

}
