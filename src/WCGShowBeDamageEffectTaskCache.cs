/*
 * Pools the tasks that show damage effects on actors. Two sizing numbers go to the base pool and a
 * blank task seeds it. Each new item is constructed without the template, and both the reset and
 * discard hooks clear it through its reset.
 */
using GarvaFen;

/// <summary>
/// 战斗中显示角色受伤特效的任务缓存
/// </summary>
public class WCGShowBeDamageEffectTaskCache : _AALUnsafeCacheController<WCGShowBeDamageEffectsMonoTask, WCGShowBeDamageEffectsMonoTask>
{
    public WCGShowBeDamageEffectTaskCache() : base(8, 32)
    {
        init(new WCGShowBeDamageEffectsMonoTask());
    }
    protected override WCGShowBeDamageEffectsMonoTask _createItem(WCGShowBeDamageEffectsMonoTask _template)
    {
        return new WCGShowBeDamageEffectsMonoTask();
    }
    protected override string _warningTxt
    {
        get
        {
            return "WCGShowBeDamageEffectsMonoTask";
        }
    }
    protected override void _discardItem(WCGShowBeDamageEffectsMonoTask _item)
    {
        _item.reset();
    }
    protected override void _onInit(WCGShowBeDamageEffectsMonoTask _template)
    {
    }
    protected override void _resetItem(WCGShowBeDamageEffectsMonoTask _item)
    {
        _item.reset();
    }
}
