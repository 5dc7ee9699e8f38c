/*
 * Pools battle trigger tasks. The constructor passes two sizing numbers to the base pool and seeds
 * it with a blank task. New items are plain constructions that ignore the template, and the reset
 * and discard hooks both call the task's reset.
 */
using GarvaFen;

public class WCGBattleTriggerTaskCache : _AALUnsafeCacheController<WCGBattleTriggerMonoTask, WCGBattleTriggerMonoTask>
{
    public WCGBattleTriggerTaskCache() : base(2, 8)
    {
        init(new WCGBattleTriggerMonoTask());
    }

    protected override WCGBattleTriggerMonoTask _createItem(WCGBattleTriggerMonoTask _template)
    {
        return new WCGBattleTriggerMonoTask();
    }

    protected override string _warningTxt
    {
        get
        {
            return "WCGBattleTriggerMonoTask";
        }
    }

    protected override void _discardItem(WCGBattleTriggerMonoTask _item)
    {
        _item.reset();
    }

    protected override void _onInit(WCGBattleTriggerMonoTask _template)
    {

    }

    protected override void _resetItem(WCGBattleTriggerMonoTask _item)
    {
        _item.reset();
    }
}
