/// <summary>
/// Base for one handler per effect type; effectType must be unique across the registered dealers.
/// </summary>
public abstract class WCGTutorialEffectDealer
{
    public abstract EWCGTutorialEffectType effectType { get; }

    public virtual void DealTutorialEffect(
        _AWCGTutorialEffectInfo _effectInfo,
        long _timeline
    )
    {
        DealTutorialEffect(_effectInfo, null, _timeline);
    }

    // Dealers of out-of-combat steps read the step's variables (null when the caller has none).
    public virtual void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, WCGPlayerVariableVarInfo _varVariableInfo, long _timeline) { }
}
