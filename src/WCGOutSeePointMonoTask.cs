/*
 * Defers a map update for one grid cell. dealAction takes a pooled task from the
 * WCGOutSeePointTaskCache singleton, stores X and Y, and queues it with addTickTask. When it runs,
 * _deal passes the pair to the map's outSeePoint, and discard returns the task to the same pool.
 */
using UnityEngine;

/// <summary>
/// Task for logic event of n battle
/// </summary>
public class WCGOutSeePointMonoTask : _AWCGBasicTickMonoTask
{
    private int _m_iX;
    private int _m_iY;

    public WCGOutSeePointMonoTask()
    {
        _m_iX = 0;
        _m_iY = 0;
    }

    public static void dealAction(int _x, int _y)
    {
        WCGOutSeePointMonoTask task = WCGSingleton<WCGOutSeePointTaskCache>.instance.popItem();

        // A null pop means the event is logged and skipped, and nothing is queued.
        if (task == null)
        {
            Debug.LogError("WCGOutSeePointMonoTask pop Error!");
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
        _AWCGGStageBattle.instance.BattleMgr.Map.outSeePoint(_m_iX, _m_iY, false);
    }

    public override void discard()
    {
        WCGSingleton<WCGOutSeePointTaskCache>.instance.pushBackCacheItem(this);
    }
}
