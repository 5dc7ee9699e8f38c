/*
 * Keeps a pool of WCGPlayOneAudioRandomMonoTask objects, reached through WCGSingleton. The
 * constructor passes 8 and 32 to the base controller and hands a new task to init. _createItem
 * ignores its argument and returns a fresh task. The discard and reset hooks both clear the list,
 * the parent and the position through reset.
 */
using UnityEngine;
using GarvaFen;

/// <summary>
/// Task pool for logic event
/// </summary>
public class WCGPlayOneAudioRandomTaskCache : _AALUnsafeCacheController<WCGPlayOneAudioRandomMonoTask, WCGPlayOneAudioRandomMonoTask>
{
    public WCGPlayOneAudioRandomTaskCache()
        : base(8, 32)
    {
        init(new WCGPlayOneAudioRandomMonoTask());
    }

    protected override WCGPlayOneAudioRandomMonoTask _createItem(WCGPlayOneAudioRandomMonoTask _template)
    {
        return new WCGPlayOneAudioRandomMonoTask();
    }

    protected override string _warningTxt
    {
        get
        {
            return "WCGPlayAudioMonoTask";
        }
    }

    protected override void _discardItem(WCGPlayOneAudioRandomMonoTask _item)
    {
        _item.reset();
    }

    protected override void _onInit(WCGPlayOneAudioRandomMonoTask _template)
    {
    }

    protected override void _resetItem(WCGPlayOneAudioRandomMonoTask _item)
    {
        _item.reset();
    }
}
