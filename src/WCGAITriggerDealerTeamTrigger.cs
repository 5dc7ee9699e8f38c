/// <summary>
/// Forwards this trigger's teamTrigger to the team trigger manager. It acts for the firing actor's
/// team and wraps that actor as target info. Other trigger types are ignored.
/// </summary>
public class WCGAITriggerDealerTeamTrigger : AITriggerDealer
{
  public WCGAITriggerDealerTeamTrigger()
  {
  }

  public override EWCGAITriggerType TriggerType
  {
    get
    {
      return EWCGAITriggerType.TEAM_TRIGGER;
    }
  }

  public override void dealTrigger(WCGActorLogic _actor, _AWCGBasicAITrigger _trigger, long _timeline)
  {
    WCGAITriggerTeamTrigger triggerTeamTrigger = _trigger as WCGAITriggerTeamTrigger;
    if (triggerTeamTrigger == null)
      return;
    WCGSingleton<WCGTeamTriggerDealMgr>.instance.dealTrigger(triggerTeamTrigger.teamTrigger, _actor.BelongTeam, new WCGAITarInfoInstance(_actor), _timeline);
  }
}
