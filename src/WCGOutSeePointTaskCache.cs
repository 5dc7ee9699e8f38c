/*
 * Keeps a pool of WCGOutSeePointMonoTask objects, reached through WCGSingleton. The constructor
 * passes 16 and 64 to the base controller and gives init a new task. _createItem ignores its
 * argument. The discard and reset hooks both call reset to zero the coordinates.
 */
using UnityEngine;
using GarvaFen;

/// <summary>
/// Task pool for logic event
/// </summary>
public class WCGOutSeePointTaskCache : _AALUnsafeCacheController<WCGOutSeePointMonoTask, WCGOutSeePointMonoTask>
{
    public WCGOutSeePointTaskCache()
        : base(16, 64)
    {
        init(new WCGOutSeePointMonoTask());
    }

    protected override WCGOutSeePointMonoTask _createItem(WCGOutSeePointMonoTask _template)
    {
        return new WCGOutSeePointMonoTask();
    }

    protected override string _warningTxt
    {
        get
        {
            return "WCGOutSeePointMonoTask";
        }
    }

    protected override void _discardItem(WCGOutSeePointMonoTask _item)
    {
        _item.reset();
    }

    protected override void _onInit(WCGOutSeePointMonoTask _template)
    {
    }

    protected override void _resetItem(WCGOutSeePointMonoTask _item)
    {
        _item.reset();
    }
}
