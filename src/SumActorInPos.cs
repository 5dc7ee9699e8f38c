/// <summary>
/// Spawns an actor for a battle team at a fixed map coordinate when this AI trigger fires. It
/// follows the same steps as the point-based spawn, but the base position comes from the trigger's
/// PosX and PosZ. The team, its race and a non-zero actor id are required; otherwise it returns
/// silently. The PosXV and PosZV variable results are added after DLCommon.toInt, so base (5, 8)
/// with results 3 and 0 gives (8, 8). Buildings and collision-ignoring actors spawn exactly there.
/// Other actors take an empty cell found around it for their move type, and an error is logged if
/// none is found.
/// </summary>
public class SumActorInPos : AITriggerDealer
{
  public override EWCGAITriggerType TriggerType
  {
    get
    {
      return EWCGAITriggerType.SUM_T_POS;
    }
  }

  public override void dealTrigger(WCGActorLogic _actor, _AWCGBasicAITrigger _trigger, long _timeline)
  {
    var trigger = _trigger as WCGAITriggerSumActorInPos;
    WCGBattleTeam owner = _AWCGGStageBattle.instance.BattleMgr.GetTeam(trigger.GroupId);
    if(owner==null || owner.RaceObj==null)
    {
        return;
    }
    long actorID = WCGRaceRefObj.GetActorID(WCGSingleton<WCGRefCoreMgr>.instance.raceMap.getRef(owner.RaceObj.raceId), trigger.UnitType, trigger.ActorID);
    if (actorID == 0L) {
      return;
    }
    DLMapPos mapPos = new DLMapPos(trigger.PosX + DLCommon.toInt(WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_actor, null, trigger.PosXV, null, _timeline)), trigger.PosZ + DLCommon.toInt(WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_actor, null, trigger.PosZV, null, _timeline)));
    int level = trigger.Level;
    WCGActorRefObj refObj = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(actorID);
    if (refObj == null)
    {
      UnityEngine.Debug.LogError("配置角色不存在 id: " + actorID);
    }
    else if (refObj.actor_type == EWCGActorType.BUILDING || refObj.ignore_collide)
    {
      owner.BattleMgr.CreateActor(mapPos, owner, refObj, level, null, null, trigger.initState, _timeline);
    }
    else
    {
      DLMapPos mapPos2 = WCGSingleton<WCGBattleMapExpandFieldDealer>.instance.tryGetSingleExpandEmptyPoint(owner.BattleMgr.Map, mapPos.x, mapPos.z, refObj.move_type, -1, -1);
      if (object.ReferenceEquals(null, mapPos2))
      {
        UnityEngine.Debug.LogError("Get Empty Point Err! pos: " + mapPos.ToString());
      }
      else
      {
        owner.BattleMgr.CreateActor(mapPos2, owner, refObj, level, null, null, trigger.initState, _timeline);
      }
    }
  }
}
