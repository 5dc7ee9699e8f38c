/*
 * Keeps the task rows in the battle task panel in step with the self team's task manager. At init
 * it subscribes to the manager's task start and task complete events. A started task that needs
 * showing gets a new row, and each show runs onRefreshAllItem to add rows for shown tasks that
 * have none yet. A completed task first plays its row's remove animation; after a delay set on the
 * view, its row is removed from the container and from the tracking list. Rows are matched by task
 * id through _getTask.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndBattleTaskPanl : _AWCGGGUIBasicSubWndContainer<WCGGGUIMonoBattleTaskItem,WCGGGUIMonoBattleTaskPanl,WCGGGUIWndBattleTaskItem >
{
    private WCGBattleTaskMgr _m_tTaskMgr;
    /// <summary>
    /// A scratch reference reused by several methods; it carries nothing meaningful between calls.
    /// </summary>
    private WCGGGUIWndBattleTaskItem _m_wTempTaskitem;
    /// <summary>
    /// Tracks the rows this panel added so they can be found by task id.
    /// </summary>
    private List<WCGGGUIWndBattleTaskItem> _m_lBattleTaskItemList;

    public WCGGGUIWndBattleTaskPanl(WCGGGUIMonoBattleTaskPanl _containerMono) : base(_containerMono)
    {
    }

    protected override WCGGGUIWndBattleTaskItem _createItemWnd(WCGGGUIMonoBattleTaskItem _itemMono)
    {
        return new WCGGGUIWndBattleTaskItem(_itemMono);
    }

    protected override void _onShowWnd()
    {
        onRefreshAllItem();
    }

    protected override void _onHideWnd()
    {
        
    }

    protected override void _onReset()
    {
        // Only the tracking list is cleared, so afterwards onRefreshAllItem sees no rows and adds
        // rows again for shown tasks.
        if (_m_lBattleTaskItemList != null)
        {
            _m_lBattleTaskItemList.Clear();
        }
    }

    protected override void _onDiscard()
    {
        if (_m_lBattleTaskItemList != null)
        {
            _m_lBattleTaskItemList.Clear();
        }
        _m_lBattleTaskItemList = null;
    }

    protected override void _onWndInitDone()
    {
        if(null == wnd)
        {
            return;
        }
        _m_lBattleTaskItemList = new List<WCGGGUIWndBattleTaskItem>();
        // The manager is taken once here, so the panel follows whichever manager the self team had
        // at init.
        _m_tTaskMgr = _AWCGGStageBattle.instance.BattleMgr.SelfTeam.BattleTaskMgr;
        if(_m_tTaskMgr != null)
        {
            _m_tTaskMgr.UITaskCompelete += _onTaskCompelete;
            _m_tTaskMgr.UITaskStart += _onTaskStart;
        }
    }

    private void _onTaskCompelete(WCGBattleTaskInfo _task)
    {
        if (_m_lBattleTaskItemList == null)
        {
            return;
        }
        for (int i = 0; i < _m_lBattleTaskItemList.Count; i++)
        {
            _m_wTempTaskitem = _m_lBattleTaskItemList[i];
            if (_m_wTempTaskitem == null)
            {
                continue;
            }
            // Every row with the matching id plays its remove animation and schedules its own
            // removal.
            if (_m_wTempTaskitem.TaskId == _task.TaskID)
            {
                _m_wTempTaskitem.refreshShowType("remove");
                ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(()
                    =>
                {
                    if (_task == null)
                    {
                        return;
                    }
                    // The row is looked up again by id when the delayed task runs, so it removes
                    // whatever row carries that id at that moment.
                    removeItemWnd(
                        _getTask(_task.TaskID)
                        );
                    if (_m_lBattleTaskItemList != null)
                    {
                        _m_lBattleTaskItemList.Remove(
                            _getTask(_task.TaskID)
                            );
                    }
                }), wnd.TaskItemDiscardTime);
            }
        }
    }
    private WCGGGUIWndBattleTaskItem _getTask(Int64 _taskID)
    {
        if (_m_lBattleTaskItemList == null)
        {
            return null;
        }
        for (int i = 0; i < _m_lBattleTaskItemList.Count;i++ )
        {
            WCGGGUIWndBattleTaskItem _item = _m_lBattleTaskItemList[i];
            if (_item == null)
            {
                continue;
            }
            if (_item.TaskId == _taskID)
            {
                return _item;
            }
        }
        return null;
    }
    private void _onTaskStart(WCGBattleTaskInfo _task)
    {
        if (_task == null || !_task.NeedShow)
        {
            return;
        }
        // If addItemWnd gives no row, the task gets none here, but onRefreshAllItem can add one on
        // a later show.
        _m_wTempTaskitem = addItemWnd();
        if (_m_wTempTaskitem == null)
        {
            return;
        }
        _m_wTempTaskitem.setTaskItem(_task);
        _m_lBattleTaskItemList.Add(_m_wTempTaskitem);
    }
    /// <summary>
    /// Adds a row for every shown task that does not have a row yet.
    /// </summary>
    public void onRefreshAllItem()
    {
        if (_m_tTaskMgr != null)
        {
            List<WCGBattleTaskInfo> _infos = _m_tTaskMgr.getAllNeedShowTask();
            if (_infos == null)
            {
                return;
            }
            for (int i = 0; i < _infos.Count; i++)
            {
                WCGBattleTaskInfo _temp = _infos[i];
                // The _getTask check stops a task that already has a row, such as one added by
                // _onTaskStart, from getting a second.
                if (_temp == null || !_temp.NeedShow || _getTask(_temp.TaskID) != null)
                {
                    continue;
                }
                _m_wTempTaskitem = addItemWnd();
                if (_m_wTempTaskitem == null)
                {
                    continue;
                }
                _m_wTempTaskitem.setTaskItem(_temp);
                _m_lBattleTaskItemList.Add(_m_wTempTaskitem);
            }
        }
    }
}
