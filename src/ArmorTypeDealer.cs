/// <summary>
/// Treats the condition's ArmorType as a bit mask over defense types: defense_type 2 gives
/// 1&lt;&lt;2 = 4, so a mask of 6 passes and a mask of 3 fails.
/// </summary>
public class ArmorTypeDealer : SingleCondtionDealer
{
    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.ARMOR_TYPE; }
    }

    public override bool isEnable(WCGActorLogic _actor, _AWCGBasicSingleCondition _condtion,
        WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        WCGConditionSingleArmorType types = _condtion as WCGConditionSingleArmorType;
        int armorType = 1 << ((int) _actor.ActorRef.defense_type);
        return (armorType & types.ArmorType) != 0;
    }
}
