/*
 * Shows one battle task row. setTaskItem stores the task, fills the localized title and
 * description, builds the row's target grid from the task and plays the row's show animation. The
 * panel finds rows by TaskId and plays other named states on them through refreshShowType.
 */
using System;
using UnityEngine;

public class WCGGGUIWndBattleTaskItem : _AWCGGGUIBasicGridItemWnd<WCGGGUIMonoBattleTaskItem>
{
    //=============================

    private WCGBattleTaskInfo _m_tBattleTaskInfo;
    private WCGGGUIWndBattleTaskTargetGrid _m_wBattleTaskTargetGrid;

    //=============================
    public Int64 TaskId
    {
        get
        {
            // Returns 0 when no task is set, for example after setTaskItem(null).
            return _m_tBattleTaskInfo == null ? 0 : _m_tBattleTaskInfo.TaskID;
        }
    }

    public WCGGGUIWndBattleTaskItem(WCGGGUIMonoBattleTaskItem _wnd) : base(_wnd)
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
        if (_m_wBattleTaskTargetGrid != null)
        {
            _m_wBattleTaskTargetGrid.resetWnd();
        }
    }

    protected override void _onDiscard()
    {
        if (_m_wBattleTaskTargetGrid != null)
        {
            _m_wBattleTaskTargetGrid.discard();
        }
        _m_wBattleTaskTargetGrid = null;
    }

    protected override void _onWndInitDone()
    {
        if (null != wnd.battle_task_target_grid)
        {
            _m_wBattleTaskTargetGrid = new WCGGGUIWndBattleTaskTargetGrid(wnd.battle_task_target_grid);
        }
    }

    public void setTaskItem(WCGBattleTaskInfo _task)
    {
        _m_tBattleTaskInfo = _task;
        // A null task clears the stored info but leaves the labels and targets as they were.
        if (_m_tBattleTaskInfo == null)
        {
            return;
        }
        GarvaFen.ALUGUICommon.setLabelTxt(wnd.mission_title, WCGSingleton<WCGTextTranslate>.instance.getLanguage(_task.title));
        GarvaFen.ALUGUICommon.setLabelTxt(wnd.mission_context, WCGSingleton<WCGTextTranslate>.instance.getLanguage(_task.Desc));
        if (_m_wBattleTaskTargetGrid != null)
        {
            _m_wBattleTaskTargetGrid.initGrid(_task);
        }
        refreshShowType("show");
    }

    public void refreshShowType(string _str)
    {
        if (null == wnd || null == wnd.anim)
        {
            return;
        }
        // The string names an animation state; the callers shown here use show and remove.
        wnd.anim.Play(_str);
    }
}
