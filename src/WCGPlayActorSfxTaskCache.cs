/*
 * Keeps a pool of WCGPlayActorSfxMonoTask objects, reached through WCGSingleton. The constructor
 * passes 16 and 64 to the base controller and gives init a new task. _createItem ignores its
 * argument. The discard and reset hooks both call reset, which clears the actors, the effect ref
 * and the direction.
 */
using UnityEngine;
using GarvaFen;

/// <summary>
/// Task pool for logic event
/// </summary>
public class WCGPlayActorSfxTaskCache : _AALUnsafeCacheController<WCGPlayActorSfxMonoTask, WCGPlayActorSfxMonoTask>
{
    public WCGPlayActorSfxTaskCache()
        : base(16, 64)
    {
        init(new WCGPlayActorSfxMonoTask());
    }

    protected override WCGPlayActorSfxMonoTask _createItem(WCGPlayActorSfxMonoTask _template)
    {
        return new WCGPlayActorSfxMonoTask();
    }

    protected override string _warningTxt
    {
        get
        {
            return "WCGPlayActorSfxMonoTask";
        }
    }

    protected override void _discardItem(WCGPlayActorSfxMonoTask _item)
    {
        _item.reset();
    }

    protected override void _onInit(WCGPlayActorSfxMonoTask _template)
    {
    }

    protected override void _resetItem(WCGPlayActorSfxMonoTask _item)
    {
        _item.reset();
    }
}
