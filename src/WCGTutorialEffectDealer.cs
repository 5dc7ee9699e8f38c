/// <summary>
/// Base for one handler per effect type; effectType must be unique across the registered dealers.
/// </summary>
public abstract class WCGTutorialEffectDealer
{
    public abstract EWCGTutorialEffectType effectType { get; }

    public abstract void DealTutorialEffect(
        _AWCGTutorialEffectInfo _effectInfo,
        long _timeline
    );
}
