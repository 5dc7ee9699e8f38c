/*
 * Keeps a pool of WCGProduceDoneMonoTask objects, reached through WCGSingleton. The constructor
 * passes 2 and 8 to the base controller and hands a new task to init. _createItem ignores its
 * argument and returns a fresh task. The discard and reset hooks both clear the manager and the
 * produce through reset.
 */
using UnityEngine;
using GarvaFen;

/// <summary>
/// Task pool for logic event
/// </summary>
public class WCGProduceDoneTaskCache : _AALUnsafeCacheController<WCGProduceDoneMonoTask, WCGProduceDoneMonoTask>
{
    public WCGProduceDoneTaskCache()
        : base(2, 8)
    {
        init(new WCGProduceDoneMonoTask());
    }

    protected override WCGProduceDoneMonoTask _createItem(WCGProduceDoneMonoTask _template)
    {
        return new WCGProduceDoneMonoTask();
    }

    protected override string _warningTxt
    {
        get
        {
            return "WCGProduceDoneMonoTask";
        }
    }

    protected override void _discardItem(WCGProduceDoneMonoTask _item)
    {
        _item.reset();
    }

    protected override void _onInit(WCGProduceDoneMonoTask _template)
    {
    }

    protected override void _resetItem(WCGProduceDoneMonoTask _item)
    {
        _item.reset();
    }
}
