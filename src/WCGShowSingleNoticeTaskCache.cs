/*
 * Pools the tasks that show a single notice. The constructor hands the base pool two sizing
 * numbers and a blank template. New items ignore that template, and both the reset and discard
 * hooks clear the task through its reset.
 */
using GarvaFen;


/// <summary>
/// 战斗中显示单个提示的任务缓存
/// </summary>
public class WCGShowSingleNoticeTaskCache : _AALUnsafeCacheController<WCGShowSingleNoticeMonoTask, WCGShowSingleNoticeMonoTask>
{
    public WCGShowSingleNoticeTaskCache() : base(2, 8)
    {
        init(new WCGShowSingleNoticeMonoTask());
    }
    protected override WCGShowSingleNoticeMonoTask _createItem(WCGShowSingleNoticeMonoTask _template)
    {
        return new WCGShowSingleNoticeMonoTask();
    }
    protected override string _warningTxt
    {
        get
        {
            return "WCGShowSingleNoticeMonoTask";
        }
    }
    protected override void _discardItem(WCGShowSingleNoticeMonoTask _item)
    {
        _item.reset();
    }
    protected override void _onInit(WCGShowSingleNoticeMonoTask _template)
    {
    }
    protected override void _resetItem(WCGShowSingleNoticeMonoTask _item)
    {
        _item.reset();
    }
}
