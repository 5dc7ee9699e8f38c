using UnityEngine;
using GarvaFen;


/// <summary>
/// Task pool for logic event
/// </summary>
public class WCGEnterHalfSeePointTaskCache : _AALUnsafeCacheController<WCGEnterHalfSeePointMonoTask, WCGEnterHalfSeePointMonoTask>
{
    public WCGEnterHalfSeePointTaskCache()
        : base(16, 64)
    {
        // The template is used for init only. Items are allocated fresh in _createItem.
        init(new WCGEnterHalfSeePointMonoTask());
    }

    protected override WCGEnterHalfSeePointMonoTask _createItem(WCGEnterHalfSeePointMonoTask _template)
    {
        return new WCGEnterHalfSeePointMonoTask();
    }

    protected override string _warningTxt
    {
        get
        {
            return "WCGEnterHalfSeePointMonoTask";
        }
    }

    protected override void _discardItem(WCGEnterHalfSeePointMonoTask _item)
    {
        _item.reset();
    }

    protected override void _onInit(WCGEnterHalfSeePointMonoTask _template)
    {
    }

    protected override void _resetItem(WCGEnterHalfSeePointMonoTask _item)
    {
        _item.reset();
    }
}
