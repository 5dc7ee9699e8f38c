/*
 * Keeps a pool of WCGOnHeroStateChgMonoTask objects, reached through WCGSingleton. The constructor
 * passes 2 and 4 to the base controller and gives init a new task. _createItem ignores its
 * argument and builds a fresh task. The discard and reset hooks both call reset, which clears the
 * stored references.
 */
using UnityEngine;
using GarvaFen;

/// <summary>
/// Task pool for logic event
/// </summary>
public class WCGHeroStateChgTaskCache : _AALUnsafeCacheController<WCGOnHeroStateChgMonoTask, WCGOnHeroStateChgMonoTask>
{
    public WCGHeroStateChgTaskCache()
        : base(2, 4)
    {
        init(new WCGOnHeroStateChgMonoTask());
    }

    protected override WCGOnHeroStateChgMonoTask _createItem(WCGOnHeroStateChgMonoTask _template)
    {
        return new WCGOnHeroStateChgMonoTask();
    }

    protected override string _warningTxt
    {
        get
        {
            return "WCGOnHeroStateChgMonoTask";
        }
    }

    protected override void _discardItem(WCGOnHeroStateChgMonoTask _item)
    {
        _item.reset();
    }

    protected override void _onInit(WCGOnHeroStateChgMonoTask _template)
    {
    }

    protected override void _resetItem(WCGOnHeroStateChgMonoTask _item)
    {
        _item.reset();
    }
}
