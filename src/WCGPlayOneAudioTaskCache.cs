/*
 * Keeps a pool of WCGPlayOneAudioMonoTask objects, reached through WCGSingleton. The constructor
 * passes 8 and 32 to the base controller and gives init a new task. _createItem ignores its
 * argument. The discard and reset hooks both call reset to zero the id and clear the parent and
 * the position.
 */
using UnityEngine;
using GarvaFen;

/// <summary>
/// Task pool for logic event
/// </summary>
public class WCGPlayOneAudioTaskCache : _AALUnsafeCacheController<WCGPlayOneAudioMonoTask, WCGPlayOneAudioMonoTask>
{
    public WCGPlayOneAudioTaskCache()
        : base(8, 32)
    {
        init(new WCGPlayOneAudioMonoTask());
    }

    protected override WCGPlayOneAudioMonoTask _createItem(WCGPlayOneAudioMonoTask _template)
    {
        return new WCGPlayOneAudioMonoTask();
    }

    protected override string _warningTxt
    {
        get
        {
            return "WCGPlayActorAudioMonoTask";
        }
    }

    protected override void _discardItem(WCGPlayOneAudioMonoTask _item)
    {
        _item.reset();
    }

    protected override void _onInit(WCGPlayOneAudioMonoTask _template)
    {
    }

    protected override void _resetItem(WCGPlayOneAudioMonoTask _item)
    {
        _item.reset();
    }
}
