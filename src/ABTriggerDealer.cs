using UnityEngine;

/// <summary>
/// Subclasses name one battle trigger type and react to it in dealTrigger, returning nothing.
/// </summary>
public abstract class ABTriggerDealer
{
    // 触发类型 】
    public abstract EWCGABTriggerType TriggerType { get; }

    /// <summary>
    /// ᐅ 触发 ᐊ
    /// </summary>
    public abstract void dealTrigger(WCGAutoBattle _ab, _AWCGBasicABTrigger _trigger);

}
