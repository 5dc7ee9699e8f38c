/*
 * Keeps a pool of WCGEnterSeePointMonoTask objects, reached through WCGSingleton. The constructor
 * passes 16 and 64 to the base controller and gives init a new task. _createItem ignores its
 * argument and returns a fresh instance. The discard and reset hooks both zero the coordinates
 * through reset.
 */
using UnityEngine;
using GarvaFen;

/// <summary>
/// Task pool for logic event
/// </summary>
public class WCGEnterSeePointTaskCache : _AALUnsafeCacheController<WCGEnterSeePointMonoTask, WCGEnterSeePointMonoTask>
{
    public WCGEnterSeePointTaskCache()
        : base(16, 64)
    {
        init(new WCGEnterSeePointMonoTask());
    }

    protected override WCGEnterSeePointMonoTask _createItem(WCGEnterSeePointMonoTask _template)
    {
        return new WCGEnterSeePointMonoTask();
    }

    protected override string _warningTxt
    {
        get
        {
            return "WCGEnterSeePointMonoTask";
        }
    }

    protected override void _discardItem(WCGEnterSeePointMonoTask _item)
    {
        _item.reset();
    }

    protected override void _onInit(WCGEnterSeePointMonoTask _template)
    {
    }

    protected override void _resetItem(WCGEnterSeePointMonoTask _item)
    {
        _item.reset();
    }
}
