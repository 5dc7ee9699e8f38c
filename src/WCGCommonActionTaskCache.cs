/*
 * Pools the common action tasks. It passes 128 and 256, the largest sizing numbers among these
 * task caches, to the base pool and seeds it with a blank task. New items ignore the template, and
 * both the reset and discard hooks call the task's reset.
 */
using GarvaFen;


/// <summary>
/// 战斗中公共动作值改变任务缓存
/// </summary>
public class WCGCommonActionTaskCache : _AALUnsafeCacheController<WCGCommonActionMonoTask, WCGCommonActionMonoTask>
{
    public WCGCommonActionTaskCache() : base(128, 256)
    {
        init(new WCGCommonActionMonoTask());
    }
    protected override WCGCommonActionMonoTask _createItem(WCGCommonActionMonoTask _template)
    {
        return new WCGCommonActionMonoTask();
    }
    protected override string _warningTxt
    {
        get
        {
            return "WCGCommonActionMonoTask";
        }
    }
    protected override void _discardItem(WCGCommonActionMonoTask _item)
    {
        _item.reset();
    }
    protected override void _onInit(WCGCommonActionMonoTask _template)
    {
    }
    protected override void _resetItem(WCGCommonActionMonoTask _item)
    {
        _item.reset();
    }
}
