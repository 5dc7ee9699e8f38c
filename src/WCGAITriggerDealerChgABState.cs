/*
 * AI trigger that changes the AB state of the team for GroupID by passing it to the current battle
 * stage.
 */
using GarvaFen;

public class WCGAITriggerDealerChgABState : AITriggerDealer
{
	public WCGAITriggerDealerChgABState()
        : base()
	{
	}

	public override EWCGAITriggerType TriggerType
	{
		get
		{
			return EWCGAITriggerType.CHG_AB_STATE;
		}
	}
	
	public override void dealTrigger(WCGActorLogic _actor, _AWCGBasicAITrigger _trigger, long _timeline)
	{
        WCGAITriggerChgABState trigger = _trigger as WCGAITriggerChgABState;
        WCGGStageBattlePVE stage = _AWCGGStageBattle.instance as WCGGStageBattlePVE;
        // Only a PVE stage handles this; on any other stage the trigger is silently skipped.
        if ( stage != null )
        {
            stage.chgABState( _AWCGGStageBattle.instance.BattleMgr.GetTeam( trigger.GroupID ), trigger.State );
        }
	}
}
