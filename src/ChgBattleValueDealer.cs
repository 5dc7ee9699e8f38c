/*
 * AI trigger that adds a delta to a battle-level AI value in the battle manager's value manager,
 * keyed only by index and not by actor.
 */
using GarvaFen;

public class ChgBattleValueDealer : AITriggerDealer
{
    public ChgBattleValueDealer()
        : base()
    {
    }

    public override EWCGAITriggerType TriggerType
    {
        get
        {
            return EWCGAITriggerType.CHG_BATTLE_V;
        }
    }

    public override void dealTrigger(WCGActorLogic _actor, _AWCGBasicAITrigger _trigger, long _timeline)
    {
        WCGAITriggerChgBattleValue chgBattleValue = _trigger as WCGAITriggerChgBattleValue;
        int originValue = _actor.BelongTeam.BattleMgr.valueMgr.getAIValue(chgBattleValue.Index);
        // The delta is Value plus the int-truncated variable result. It is computed with the
        // acting actor on both sides of the variable and no variable info.
        _actor.BelongTeam.BattleMgr.valueMgr.setAIValue(chgBattleValue.Index, originValue + (chgBattleValue.Value + (int)WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_actor, _actor, chgBattleValue.ValueVariable, null, _timeline)));
    }
}
