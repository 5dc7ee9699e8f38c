/*
 * Defers a map update for one grid cell. dealAction takes a pooled task from the
 * WCGEnterSeePointTaskCache singleton, stores X and Y, and queues it on the battle manager's tick
 * tasks. When it runs, _deal forwards the pair to the map's enterSeePoint, and discard returns the
 * task to the same pool.
 */
using UnityEngine;

/// <summary>
/// Task for logic event of n battle
/// </summary>
public class WCGEnterSeePointMonoTask : _AWCGBasicTickMonoTask
{
    private int _m_iX;
    private int _m_iY;

    public WCGEnterSeePointMonoTask()
    {
        _m_iX = 0;
        _m_iY = 0;
    }

    public static void dealAction(int _x, int _y)
    {
        WCGEnterSeePointMonoTask task = WCGSingleton<WCGEnterSeePointTaskCache>.instance.popItem();

        // A null pop means no task is available, so the event is logged and skipped.
        if (task == null)
        {
            Debug.LogError("WCGEnterSeePointMonoTask pop Error!");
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
        _AWCGGStageBattle.instance.BattleMgr.Map.enterSeePoint(_m_iX, _m_iY, false);
    }

    public override void discard()
    {
        WCGSingleton<WCGEnterSeePointTaskCache>.instance.pushBackCacheItem(this);
    }
}
