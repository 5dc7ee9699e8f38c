/// <summary>
/// Abstract base for a dealer that checks one condition kind between a caster actor and a target
/// actor.
/// </summary>
public abstract class BothConditionDealer
{
	public abstract EWCGBothConditionType conditionType { get; }

	public abstract bool IsEnable(WCGActorLogic _caster, WCGActorLogic _target, _AWCGBasicBothCondition _condition, long _timeline);
}
