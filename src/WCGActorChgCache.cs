/*
 * Keeps a reusable pool of actor-change tasks. The constructor passes two sizing numbers to the
 * base pool and seeds it with a blank task, and both the reset and discard hooks clear an item
 * through the task's own reset.
 */
using GarvaFen;


/// <summary>
/// 战斗中控制角色转变的任务缓存
/// </summary>
public class WCGActorChgCache : _AALUnsafeCacheController<WCGActorChgMonoTask, WCGActorChgMonoTask>
{
    public WCGActorChgCache() : base(8, 32)
    {
        init(new WCGActorChgMonoTask());
    }
    protected override WCGActorChgMonoTask _createItem(WCGActorChgMonoTask _template)
    {
        return new WCGActorChgMonoTask();
    }
    protected override string _warningTxt
    {
        get
        {
            return "WCGActorChgMonoTask";
        }
    }
    protected override void _discardItem(WCGActorChgMonoTask _item)
    {
        _item.reset();
    }
    protected override void _onInit(WCGActorChgMonoTask _template)
    {
    }
    protected override void _resetItem(WCGActorChgMonoTask _item)
    {
        _item.reset();
    }
}
