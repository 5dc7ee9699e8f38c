/*
 * Pools the tasks that apply team property changes. The constructor passes two sizing numbers to
 * the base pool and seeds it with a blank task. New items ignore the template, and both the reset
 * and discard hooks call the task's reset.
 */
using GarvaFen;


/// <summary>
/// 战斗中战斗队伍属性值改变任务缓存
/// </summary>
public class WCGTeamPropertyChgTaskCache : _AALUnsafeCacheController<WCGTeamPropertyChgMonoTask, WCGTeamPropertyChgMonoTask>
{
    public WCGTeamPropertyChgTaskCache() : base(4, 16)
    {
        init(new WCGTeamPropertyChgMonoTask());
    }
    protected override WCGTeamPropertyChgMonoTask _createItem(WCGTeamPropertyChgMonoTask _template)
    {
        return new WCGTeamPropertyChgMonoTask();
    }
    protected override string _warningTxt
    {
        get
        {
            return "WCGTeamPropertyChgMonoTask";
        }
    }
    protected override void _discardItem(WCGTeamPropertyChgMonoTask _item)
    {
        _item.reset();
    }
    protected override void _onInit(WCGTeamPropertyChgMonoTask _template)
    {
    }
    protected override void _resetItem(WCGTeamPropertyChgMonoTask _item)
    {
        _item.reset();
    }
}
