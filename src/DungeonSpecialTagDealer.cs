/*
 * Single-actor condition that tests the current map's special-type bit flags against the
 * condition's flags.
 */
using GarvaFen;
public class DungeonSpecialTagDealer : SingleCondtionDealer
{
    public DungeonSpecialTagDealer()
        : base()
    { }

    public override EWCGSingleConditionType conditionType
    {
        get
        {
            return EWCGSingleConditionType.DNG_SPE_TAG;
        }
    }

    public override bool isEnable(WCGActorLogic _actor, _AWCGBasicSingleCondition _condition, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        // Without an actor there is no team or map to read, so the condition fails.
        if ( _actor == null )
        {
            return false;
        }

        WCGConditionDungeonSpeicalType condition = _condition as WCGConditionDungeonSpeicalType;
        // Passes when any bit is shared: 0b0101 & 0b0100 is nonzero and passes, while 0b0001 &
        // 0b0100 fails.
        return !((condition.SecialType & _actor.BelongTeam.BattleMgr.MapRef.special_type) == 0);
    }
}
