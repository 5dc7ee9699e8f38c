/*
 * Defers a map update for one grid cell. dealAction takes a pooled task from the
 * WCGEnterHalfSeePointTaskCache singleton, stores X and Y, and queues it with the battle manager's
 * addTickTask. When it runs, _deal passes the pair to the map's enterHalfSeePoint, and discard
 * pushes the task back into that pool.
 */
using UnityEngine;


/// <summary>
/// Task for logic event of n battle
/// </summary>
public class WCGEnterHalfSeePointMonoTask : _AWCGBasicTickMonoTask
{
    private int _m_iX;
    private int _m_iY;

    public WCGEnterHalfSeePointMonoTask()
    {
        _m_iX = 0;
        _m_iY = 0;
    }

    public static void dealAction(int _x, int _y)
    {
        WCGEnterHalfSeePointMonoTask task = WCGSingleton<WCGEnterHalfSeePointTaskCache>.instance.popItem();

        // If the pool yields no task, the event is logged and dropped, and nothing is queued.
        if (task == null)
        {
            Debug.LogError("WCGEnterHalfSeePointMonoTask pop Error!");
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
        _AWCGGStageBattle.instance.BattleMgr.Map.enterHalfSeePoint(_m_iX, _m_iY, false);
    }

    public override void discard()
    {
        WCGSingleton<WCGEnterHalfSeePointTaskCache>.instance.pushBackCacheItem(this);
    }
}
