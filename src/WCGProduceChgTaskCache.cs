/*
 * Keeps a pool of WCGProduceChgMonoTask objects, reached through WCGSingleton. The constructor
 * passes 2 and 8 to the base controller and gives init a new task. _createItem ignores its
 * argument. The discard and reset hooks both call reset to clear the manager and the produce.
 */
using UnityEngine;
using GarvaFen;

/// <summary>
/// Task pool for logic event
/// </summary>
public class WCGProduceChgTaskCache : _AALUnsafeCacheController<WCGProduceChgMonoTask, WCGProduceChgMonoTask>
{
    public WCGProduceChgTaskCache()
        : base(2, 8)
    {
        init(new WCGProduceChgMonoTask());
    }

    protected override WCGProduceChgMonoTask _createItem(WCGProduceChgMonoTask _template)
    {
        return new WCGProduceChgMonoTask();
    }

    protected override string _warningTxt
    {
        get
        {
            return "WCGProduceChgMonoTask";
        }
    }

    protected override void _discardItem(WCGProduceChgMonoTask _item)
    {
        _item.reset();
    }

    protected override void _onInit(WCGProduceChgMonoTask _template)
    {
    }

    protected override void _resetItem(WCGProduceChgMonoTask _item)
    {
        _item.reset();
    }
}
