/*
 * Pools the tasks that show special hurt info for an actor, in the same shape as the other task
 * caches. Two sizing numbers go to the base pool, a blank task seeds it, and both the reset and
 * discard hooks call the task's reset.
 */
using GarvaFen;


/// <summary>
/// 战斗计算角色显示特殊伤害的任务缓存
/// </summary>
public class WCGActorLogicShowSpecialHurtInfoTaskCache : _AALUnsafeCacheController<WCGActorLogicShowSpecialHurtInfoMonoTask, WCGActorLogicShowSpecialHurtInfoMonoTask>
{
    public WCGActorLogicShowSpecialHurtInfoTaskCache() : base(8, 32)
    {
        init(new WCGActorLogicShowSpecialHurtInfoMonoTask());
    }
    protected override WCGActorLogicShowSpecialHurtInfoMonoTask _createItem(WCGActorLogicShowSpecialHurtInfoMonoTask _template)
    {
        // New items ignore the template and start as fresh instances.
        return new WCGActorLogicShowSpecialHurtInfoMonoTask();
    }
    protected override string _warningTxt
    {
        get
        {
            return "WCGActorLogicShowSpecialHurtInfoTaskCache";
        }
    }
    protected override void _discardItem(WCGActorLogicShowSpecialHurtInfoMonoTask _item)
    {
        _item.reset();
    }
    protected override void _onInit(WCGActorLogicShowSpecialHurtInfoMonoTask _template)
    {
    }
    protected override void _resetItem(WCGActorLogicShowSpecialHurtInfoMonoTask _item)
    {
        _item.reset();
    }
}
