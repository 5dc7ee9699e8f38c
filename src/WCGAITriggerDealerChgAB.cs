/*
 * AI trigger that changes a team's AB setting. It looks up the team for GroupID and passes it with
 * ABId to the current battle stage.
 */
using GarvaFen;

public class WCGAITriggerDealerChgAB : AITriggerDealer
{
	public WCGAITriggerDealerChgAB()
        : base()
	{
	}

	public override EWCGAITriggerType TriggerType
	{
		get
		{
			return EWCGAITriggerType.CHG_AB;
		}
	}
	
	public override void dealTrigger(WCGActorLogic _actor, _AWCGBasicAITrigger _trigger, long _timeline)
	{
        WCGAITriggerChgAB trigger = _trigger as WCGAITriggerChgAB;
        WCGGStageBattlePVE stage = _AWCGGStageBattle.instance as WCGGStageBattlePVE;
        // Only a PVE stage handles this; on any other stage the trigger does nothing.
        if ( stage != null )
        {
            stage.chgAB( _AWCGGStageBattle.instance.BattleMgr.GetTeam( trigger.GroupID ), trigger.ABId );
        }
	}
}
