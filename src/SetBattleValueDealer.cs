/*
 * AI trigger that overwrites a battle-level AI value by index in the battle manager's value
 * manager.
 */
using GarvaFen;

public class SetBattleValueDealer : AITriggerDealer
{
    public SetBattleValueDealer()
        : base()
    {
    }

    public override EWCGAITriggerType TriggerType
    {
        get
        {
            return EWCGAITriggerType.SET_BATTLE_V;
        }
    }

    public override void dealTrigger( WCGActorLogic _actor, _AWCGBasicAITrigger _trigger, long _timeline)
    {
        WCGAITriggerSetBattleValue setBattleValue = _trigger as WCGAITriggerSetBattleValue;
        // The new value is Value plus the int-truncated variable result, evaluated on the acting
        // actor with no variable info.
        _actor.BelongTeam.BattleMgr.valueMgr.setAIValue( setBattleValue.Index, setBattleValue.Value + (int)WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_actor, _actor, setBattleValue.ValueVariable, null, _timeline));
    }
}
