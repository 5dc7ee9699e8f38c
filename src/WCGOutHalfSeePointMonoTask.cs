/*
 * Defers a map update for one grid cell. dealAction pops a task from the
 * WCGOutHalfSeePointTaskCache singleton, stores X and Y, and queues it on the battle manager's
 * tick tasks. When it runs, _deal calls the map's outHalfSeePoint with the stored pair, and
 * discard pushes the task back into that pool.
 */
using UnityEngine;

/// <summary>
/// Task for logic event of n battle
/// </summary>
public class WCGOutHalfSeePointMonoTask : _AWCGBasicTickMonoTask
{
    private int _m_iX;
    private int _m_iY;

    public WCGOutHalfSeePointMonoTask()
    {
        _m_iX = 0;
        _m_iY = 0;
    }

    public static void dealAction(int _x, int _y)
    {
        WCGOutHalfSeePointMonoTask task = WCGSingleton<WCGOutHalfSeePointTaskCache>.instance.popItem();

        // If no task can be popped, the event is logged and dropped.
        if (task == null)
        {
            Debug.LogError("WCGOutHalfSeePointMonoTask pop Error!");
            return;
        }

        task.setInfo(_x, _y);
        _AWCGGStageBattle.instance.BattleMgr.addTickTask(task);
    }

    public void setInfo(int _x, int _y)
    {
        _m_iX = _x;
        _m_iY = _y;
    }

    public void reset()
    {
        _m_iX = 0;
        _m_iY = 0;
    }

    //  deal
    protected override void _deal()
    {
        _AWCGGStageBattle.instance.BattleMgr.Map.outHalfSeePoint(_m_iX, _m_iY, false);
    }

    public override void discard()
    {
        WCGSingleton<WCGOutHalfSeePointTaskCache>.instance.pushBackCacheItem(this);
    }
}
