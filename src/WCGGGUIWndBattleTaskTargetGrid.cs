/*
 * Builds the target rows inside a battle task row. initGrid adds one target item for each index
 * from 0 up to TaskCount and hands each item the task's statistic at that index. Created items are
 * recorded in a list that is made at init, cleared on reset, dropped on discard and exposed
 * through TechnologItemList.
 */
using System.Collections.Generic;
using UnityEngine;

public class WCGGGUIWndBattleTaskTargetGrid : _AWCGGGUIBasicSubWndContainer<WCGGGUIMonoBattleTaskTargetItem, WCGGGUIMonoBattleTaskTargetGrid, WCGGGUIWndBattleTaskTargetItem>
{
    private List<WCGGGUIWndBattleTaskTargetItem> _m_wTechnologItemList;

    public WCGGGUIWndBattleTaskTargetGrid(WCGGGUIMonoBattleTaskTargetGrid _containerMono) : base(_containerMono)
    {
    }
    public List<WCGGGUIWndBattleTaskTargetItem> TechnologItemList
    {
        get
        {
            return _m_wTechnologItemList;
        }
    }

    protected override WCGGGUIWndBattleTaskTargetItem _createItemWnd(WCGGGUIMonoBattleTaskTargetItem _itemMono)
    {
        WCGGGUIWndBattleTaskTargetItem _wnd = new WCGGGUIWndBattleTaskTargetItem(_itemMono);
        if (_wnd != null)
        {
            // This relies on _onWndInitDone having created the list before any item is made.
            _m_wTechnologItemList.Add(_wnd);
        }
        return _wnd;
    }

	protected override void _onShowWnd ()
	{
		
	}

	protected override void _onHideWnd ()
	{
		
	}

	protected override void _onReset ()
	{
        if (_m_wTechnologItemList != null)
        {
            _m_wTechnologItemList.Clear();
        }
	}

	protected override void _onDiscard ()
	{
        if (_m_wTechnologItemList != null)
        {
            _m_wTechnologItemList.Clear();
        }
        _m_wTechnologItemList = null;
	}

	protected override void _onWndInitDone ()
	{
        _m_wTechnologItemList = new List<WCGGGUIWndBattleTaskTargetItem>();
    }
    public void initGrid(WCGBattleTaskInfo _task)
    {
        if (_task == null)
        {
            return;
        }
        // A null task returns early, and a TaskCount of 0 adds no rows.
        for (int i = 0; i < _task.TaskCount; i++)
        {
            WCGGGUIWndBattleTaskTargetItem _item = addItemWnd();
            if (_item == null)
            {
                continue;
            }
            _item.initItem(_task[i]);
            _m_wTechnologItemList.Add(_item);
        }
    }
}
