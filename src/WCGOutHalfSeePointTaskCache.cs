/*
 * Keeps a pool of WCGOutHalfSeePointMonoTask objects, reached through WCGSingleton. The
 * constructor passes 16 and 64 to the base controller and hands a new task to init. _createItem
 * ignores its argument and returns a fresh task. The discard and reset hooks both zero the
 * coordinates through reset.
 */
using UnityEngine;
using GarvaFen;

/// <summary>
/// Task pool for logic event
/// </summary>
public class WCGOutHalfSeePointTaskCache : _AALUnsafeCacheController<WCGOutHalfSeePointMonoTask, WCGOutHalfSeePointMonoTask>
{
    public WCGOutHalfSeePointTaskCache()
        : base(16, 64)
    {
        init(new WCGOutHalfSeePointMonoTask());
    }

    protected override WCGOutHalfSeePointMonoTask _createItem(WCGOutHalfSeePointMonoTask _template)
    {
        return new WCGOutHalfSeePointMonoTask();
    }

    protected override string _warningTxt
    {
        get
        {
            return "WCGOutHalfSeePointMonoTask";
        }
    }

    protected override void _discardItem(WCGOutHalfSeePointMonoTask _item)
    {
        _item.reset();
    }

    protected override void _onInit(WCGOutHalfSeePointMonoTask _template)
    {
    }

    protected override void _resetItem(WCGOutHalfSeePointMonoTask _item)
    {
        _item.reset();
    }
}
