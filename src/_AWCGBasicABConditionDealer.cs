/// <summary>
/// Contract for auto-battle condition dealers: report the handled type and evaluate the condition.
/// </summary>
public abstract class _AWCGBasicABConditionDealer
{
    public abstract EWCGABConditionType conditionType { get; }
	
    public abstract bool isEnable(WCGAutoBattle _ab, _AWCGBasicABCondition _condition);
}
