/*
 * Pools the team value-change tasks used by WCGTeamValueTypeChgMonoTask.dealAction and discard.
 * Two sizing numbers go to the base pool and a blank task seeds it. New items ignore the template,
 * and both the reset and discard hooks restore the task's cleared defaults.
 */
using GarvaFen;


/// <summary>
/// 战斗中战斗队伍参数设置的任务缓存
/// </summary>
public class WCGTeamValueTypeChgTaskCache : _AALUnsafeCacheController<WCGTeamValueTypeChgMonoTask, WCGTeamValueTypeChgMonoTask>
{
    public WCGTeamValueTypeChgTaskCache() : base(2, 8)
    {
        init(new WCGTeamValueTypeChgMonoTask());
    }
    protected override WCGTeamValueTypeChgMonoTask _createItem(WCGTeamValueTypeChgMonoTask _template)
    {
        return new WCGTeamValueTypeChgMonoTask();
    }
    protected override string _warningTxt
    {
        get
        {
            return "WCGTeamValueTypeChgMonoTask";
        }
    }
    protected override void _discardItem(WCGTeamValueTypeChgMonoTask _item)
    {
        _item.reset();
    }
    protected override void _onInit(WCGTeamValueTypeChgMonoTask _template)
    {
    }
    protected override void _resetItem(WCGTeamValueTypeChgMonoTask _item)
    {
        _item.reset();
    }
}
