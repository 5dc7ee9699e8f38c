/*
 * Keeps a pool of WCGPlayAudioMonoTask objects, reached through WCGSingleton. The constructor
 * passes 8 and 32 to the base controller and gives init a new task. _createItem ignores its
 * argument. The discard and reset hooks both call reset to clear the list, the parent and the
 * position.
 */
using UnityEngine;
using GarvaFen;

/// <summary>
/// Task pool for logic event
/// </summary>
public class WCGPlayAudioTaskCache : _AALUnsafeCacheController<WCGPlayAudioMonoTask, WCGPlayAudioMonoTask>
{
    public WCGPlayAudioTaskCache()
        : base(8, 32)
    {
        init(new WCGPlayAudioMonoTask());
    }

    protected override WCGPlayAudioMonoTask _createItem(WCGPlayAudioMonoTask _template)
    {
        return new WCGPlayAudioMonoTask();
    }

    protected override string _warningTxt
    {
        get
        {
            return "WCGPlayAudioMonoTask";
        }
    }

    protected override void _discardItem(WCGPlayAudioMonoTask _item)
    {
        _item.reset();
    }

    protected override void _onInit(WCGPlayAudioMonoTask _template)
    {
    }

    protected override void _resetItem(WCGPlayAudioMonoTask _item)
    {
        _item.reset();
    }
}
