/// <summary>
/// Spawns an actor for a battle team at a configured map point when this AI trigger fires. The team
/// comes from GroupId. The actor id is resolved from that team's race reference together with
/// UnitType and ActorID; a missing team or race, or a zero id, returns silently. The point's
/// position is shifted by two variable results passed through DLCommon.toInt. For example, point
/// (10, 20) with offsets 2 and -1 gives (12, 19). Buildings and collision-ignoring actors are
/// created exactly there. Other actors go to an empty cell found around it for their move type. A
/// missing point, actor config or free cell logs an error and creates nothing.
/// </summary>
public class SumActorInPoint : AITriggerDealer
{
  public override EWCGAITriggerType TriggerType
  {
    get
    {
      return EWCGAITriggerType.SUM_T_POINT;
    }
  }

  public override void dealTrigger(WCGActorLogic _actor, _AWCGBasicAITrigger _trigger, long _timeline)
  {
    var trigger = _trigger as WCGAITriggerSumActorInPoint;
    WCGBattleTeam owner = _AWCGGStageBattle.instance.BattleMgr.GetTeam(trigger.GroupId);
    if (owner == null || owner.RaceObj == null) 
        return;
    long actorID = WCGRaceRefObj.GetActorID(WCGSingleton<WCGRefCoreMgr>.instance.raceMap.getRef(owner.RaceObj.raceId), trigger.UnitType, trigger.ActorID);
    if (actorID == 0L) {
      return;
    }
    WCGPointObj pointObj = owner.BattleMgr.MapRef.getPoint(trigger.PointId);
    if (pointObj == null)
    {
      UnityEngine.Debug.LogError("Can not find point for Id: " + trigger.PointId);
    }
    else
    {
      DLMapPos mapPos = new DLMapPos(pointObj.pos.x + DLCommon.toInt(WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_actor, null, trigger.PosX, null, _timeline)), pointObj.pos.z + DLCommon.toInt(WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_actor, null, trigger.PosZ, null, _timeline)));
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
}
