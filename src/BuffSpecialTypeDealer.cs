/*
 * Single-actor condition that holds when the actor carries a buff with the configured special tag;
 * the actor's own lookup does the matching.
 */
using GarvaFen;
public class BuffSpecialTypeDealer : SingleCondtionDealer
{
    public BuffSpecialTypeDealer()
        :base()
    {
    }
    public override EWCGSingleConditionType conditionType
    {
        get
        {
            return EWCGSingleConditionType.BUF_SPE_TAG;
        }
    }

    public override bool isEnable(WCGActorLogic _actor, _AWCGBasicSingleCondition _condition, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        WCGConditionBuffSpecialType condition =  _condition as WCGConditionBuffSpecialType;
        return _actor.judgeContansSpecialBuff( condition.SpecialTag );
    }
}
