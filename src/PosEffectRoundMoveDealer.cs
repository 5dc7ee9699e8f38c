/*
 * Knocks light enough actors near a point outward from it, one at a time, using the map's push
 * routine and then KnockTo along the returned path. Three pooled lists from the battle manager
 * hold the path, the search result and the chosen actors. All three are returned in the finally
 * block even if a step throws.
 */
using System.Collections.Generic;
using UnityEngine;


public class PosEffectRoundMoveDealer : WCGPosEffectDealer
{
	public PosEffectRoundMoveDealer()
	{
	}

	public override EWCGPosEffectType effectType
	{
		get
		{
			return EWCGPosEffectType.ROUND_MOVE;
		}
	}

	public override void DealPosEffect(WCGBattleMgr _battleMgr, WCGActorLogic _caster, DLMapPos _targetPos, _AWCGPosEffectInfo _effectInfo, bool _statistics, WCGEffectVariableInfo _variableInfo, long _timeline)
	{
		WCGPosEffectRoundMove effectInfo = _effectInfo as WCGPosEffectRoundMove;
		List<WCGPointInfo> pathList = _battleMgr.popNewPointList();
		List<WCGActorLogic> rangeActors = _battleMgr.popNewActorList();
		List<WCGActorLogic> pushActors = _battleMgr.popNewActorList();
		try
		{
			// The range is stored scaled by 100 and integer division drops the remainder, so 500
			// and 550 both search 5 units; the search runs on the global stage's battle manager,
			// not the one passed in.
			_AWCGGStageBattle.instance.BattleMgr.areaMgr.getActorList(_targetPos, effectInfo.searchTargetRange / 100, rangeActors);
			WCGActorLogic actor = null;
			for (int i = 0; i < rangeActors.Count; i++)
			{
				actor = rangeActors[i];
				if (actor != null)
				{
					if (!actor.CannotSelect())
					{
						if (actor.ActorRef.actor_type != EWCGActorType.BUILDING)
						{
							// Zero-weight actors and those heavier than moveWeight are never
							// pushed.
							if (actor.weight > 0 && actor.weight <= effectInfo.moveWeight)
							{
								if (WCGBattleCommon.IsRelationship(_caster, actor, effectInfo.relationValue))
								{
									if (effectInfo.WCGBothConditionGroupObj == null || WCGSingleton<WCGBothConditionDealerMgr>.instance.IsEnable(_caster, actor, effectInfo.WCGBothConditionGroupObj, _timeline))
									{
										pushActors.Add(actor);
									}
								}
							}
						}
					}
				}
			}
			WCGCommon.sortAscList<WCGActorLogic>(pushActors, WCGSingleton<WCGSortConditionDealMgr>.instance.GetComparison(EWCGSortCondition.DIS_FAR, _targetPos), 10);
			float disFromCenter = 0f;
			for (int j = 0; j < pushActors.Count; j++)
			{
				DLMapPos centerPushPos = WCGSingleton<WCGBattleMapExpandFieldDealer>.instance.CenterPushActorDisFromCenter(_AWCGGStageBattle.instance.BattleMgr.Map, _targetPos, pushActors[j], effectInfo.moveWeight, effectInfo.moveDistance / 100f, effectInfo.maxMovDis, pathList, out disFromCenter);
				if (!object.ReferenceEquals(null, centerPushPos))
				{
					// Knock time is disFromCenter × 100000 / moveSpeed, so 2.5 units at speed 500
					// gives 500. A push that finds no position leaves that actor where it is.
					pushActors[j].KnockTo(centerPushPos, pathList, (int)(disFromCenter * 100000f / effectInfo.moveSpeed), _timeline);
				}
			}
		}
		finally
		{
			_battleMgr.pushBackPointList(pathList);
			_battleMgr.pushBackActorList(rangeActors);
			_battleMgr.pushBackActorList(pushActors);
		}
	}
}
