/*
 * Pools the tasks that add notice messages. The constructor gives the base pool two sizing numbers
 * and a blank template task. Items are built without the template, and both the reset and discard
 * hooks call the task's reset.
 */
using GarvaFen;


/// <summary>
/// 战斗中增加提示信息的任务缓存
/// </summary>
public class WCGShowAddNoticeTaskCache : _AALUnsafeCacheController<WCGShowAddNoticeMonoTask, WCGShowAddNoticeMonoTask>
{
    public WCGShowAddNoticeTaskCache() : base(2, 8)
    {
        init(new WCGShowAddNoticeMonoTask());
    }
    protected override WCGShowAddNoticeMonoTask _createItem(WCGShowAddNoticeMonoTask _template)
    {
        return new WCGShowAddNoticeMonoTask();
    }
    protected override string _warningTxt
    {
        get
        {
            return "WCGShowAddNoticeMonoTask";
        }
    }
    protected override void _discardItem(WCGShowAddNoticeMonoTask _item)
    {
        _item.reset();
    }
    protected override void _onInit(WCGShowAddNoticeMonoTask _template)
    {
    }
    protected override void _resetItem(WCGShowAddNoticeMonoTask _item)
    {
        _item.reset();
    }
}
