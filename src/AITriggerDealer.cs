using UnityEngine;

/// <summary>
/// Actor-level counterpart; dealTrigger also receives a long timeline value with the actor and
/// trigger.
/// </summary>
public abstract class AITriggerDealer
{

    /// <summary>
    /// 】 触发类型 ᐊ
    /// </summary>
    public abstract EWCGAITriggerType TriggerType { get; }

    /// <summary>
    /// ᐅ 触发 ᐊ
    /// </summary>
    public abstract void dealTrigger(WCGActorLogic _actor, _AWCGBasicAITrigger _trigger, long _timeline);

}
