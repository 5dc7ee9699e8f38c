/*
 * Shows a list of task definitions by reusing a pool of info rows. An existing row is reused;
 * otherwise a new one is created and pooled. Rows past the shown count are hidden, never
 * discarded. One overload takes definitions directly; the other takes task ids and looks each one
 * up in the config task map.
 */
using System.Collections.Generic;
using UnityEngine;

public class WCGGGUIWndTaskInfoGrid : _AWCGGGUIBasicSubWndContainer<WCGGGUIMonoTaskInfo, WCGGGUIMonoTaskInfoGrid, WCGGGUIWndTaskInfo>
{
    /// <summary>
    /// Created at init when the mono exists; rows stay pooled across calls.
    /// </summary>
    private List<WCGGGUIWndTaskInfo> _m_lTaskWndList;

    public WCGGGUIWndTaskInfoGrid(WCGGGUIMonoTaskInfoGrid _containerMono) : base(_containerMono)
    {
    }

    protected override WCGGGUIWndTaskInfo _createItemWnd(WCGGGUIMonoTaskInfo _itemMono)
    {
        return new WCGGGUIWndTaskInfo(_itemMono);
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
        _m_lTaskWndList = new List<WCGGGUIWndTaskInfo>();
    }

    /// <summary>
    /// 设置任务列表
    /// </summary>
    public void setTaskList(List<WCGTaskRefObj> _taskRefList)
    {
        if (_taskRefList == null)
        {
            return;
        }
        WCGGGUIWndTaskInfo tmpTask = null;
        WCGTaskRefObj tmpTaskRef = null;
        int uiTaskListCount = 0;
        for (int i = 0; i < _taskRefList.Count; ++i)
        {
            tmpTaskRef = _taskRefList[i];
            // Row index follows list index here, so the definition at position i lands in row i.
            if (i >= _m_lTaskWndList.Count)
            {
                tmpTask = addItemWnd();
                if (tmpTask == null)
                {
                    continue;
                }
                _m_lTaskWndList.Add(tmpTask);
            }
            else
            {
                tmpTask = _m_lTaskWndList[i];
            }
            tmpTask.showWnd();
            tmpTask.setTaskItem(tmpTaskRef);
            uiTaskListCount++;
        }
        // Example: 2 definitions with 4 pooled rows shows rows 0 and 1 and hides rows 2 and 3.
        for (int i = uiTaskListCount; i < _m_lTaskWndList.Count; ++i)
        {
            _m_lTaskWndList[i].hideWnd();
        }
    }

    /// <summary>
    /// 根据任务id设置任务列表
    /// </summary>
    public void setTaskList(List<long> _taskRefIdList)
    {
        if (_taskRefIdList == null)
        {
            return;
        }
        WCGGGUIWndTaskInfo tmpTask = null;
        WCGTaskRefObj tmpTaskRef = null;
        int uiTaskListCount = 0;
        for (int i = 0; i < _taskRefIdList.Count; ++i)
        {
            // Ids with no definition are skipped without using a row, so rows pack densely: ids 5,
            // 9, 7 with 9 unknown fill rows 0 and 1 with tasks 5 and 7.
            tmpTaskRef = WCGSingleton<WCGRefCoreMgr>.instance.taskMap.getRef(_taskRefIdList[i]);
            if (tmpTaskRef == null)
            {
                continue;
            }
            // Indexed by the count of rows filled so far, not by the loop index.
            if (uiTaskListCount >= _m_lTaskWndList.Count)
            {
                tmpTask = addItemWnd();
                if (tmpTask == null)
                {
                    continue;
                }
                _m_lTaskWndList.Add(tmpTask);
            }
            else
            {
                tmpTask = _m_lTaskWndList[uiTaskListCount];
            }
            tmpTask.showWnd();
            tmpTask.setTaskItem(tmpTaskRef);
            uiTaskListCount++;
        }
        for (int i = uiTaskListCount; i < _m_lTaskWndList.Count; ++i)
        {
            _m_lTaskWndList[i].hideWnd();
        }
    }

}
