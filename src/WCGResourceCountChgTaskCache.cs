/*
 * Pools the tasks that carry resource count changes. Two sizing numbers go to the base pool and a
 * blank task seeds it, while both the reset and discard hooks clear an item through its reset.
 */
using GarvaFen;
/// <summary>
/// 战斗中资源数量改变的任务缓存
/// </summary>
public class WCGResourceCountChgTaskCache : _AALUnsafeCacheController<WCGResourceCountChgMonoTask, WCGResourceCountChgMonoTask>
{
    public WCGResourceCountChgTaskCache() : base(8, 32)
    {
        init(new WCGResourceCountChgMonoTask());
    }
    /// <summary>
    /// The template is ignored; each new item is a fresh task.
    /// </summary>
    protected override WCGResourceCountChgMonoTask _createItem(WCGResourceCountChgMonoTask _template)
    {
        return new WCGResourceCountChgMonoTask();
    }
    protected override string _warningTxt
    {
        get
        {
            return "WCGResourceCountChgTaskCache";
        }
    }
    protected override void _discardItem(WCGResourceCountChgMonoTask _item)
    {
        _item.reset();
    }
    protected override void _onInit(WCGResourceCountChgMonoTask _template)
    {
    }
    protected override void _resetItem(WCGResourceCountChgMonoTask _item)
    {
        _item.reset();
    }
}
