/*
 * Turns the player's battle input into queued player operations and handles the pre-battle lineup
 * confirmation. Screen-position overloads raycast from the control camera, convert the hit to a
 * DLMapPos and pass it to map-position overloads, which check placement with the map's CreateAble
 * before adding an operation object to the WCGPlayerOperationMgr singleton. Where a method has
 * checks (card counts, resources, hero state, operation conditions), they run before anything is
 * queued, and failures are reported through a translated stage notice or a log line. ConfirmSelect
 * resolves a dungeon to its map and either enters a single-player battle or sends a match request.
 * The test-actor methods skip the operation queue and create actors on the battle manager
 * directly.
 */
using UnityEngine;
using System.Collections.Generic;

public class WCGBattleInteract : WCGSingleton<WCGBattleInteract> {
	/// <summary>
	/// Places a single unit.
	/// </summary>
	public void PutActor(Vector2 _pos, WCGActorRefObj _actor, WCGActorLevel _actorLevel, WCGBattleTeam _team) {
		PutActor(_pos, _actor, _actorLevel, _team, 1);
	}
	/// <summary>
	/// First checks that the team's card manager has _count of this actor available. A raycast miss
	/// then returns with no notice, while a rejected placement shows one.
	/// </summary>
	public void PutActor(Vector2 _pos, WCGActorRefObj _actor, WCGActorLevel _actorLevel, WCGBattleTeam _team, int _count) {
		if (!_team.CardMgr.OperationHaveEnough(_actor.id, _count)) {
			_team.BattleMgr.Stage.noticeTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*actor_product_count_zero", WCGSingleton<WCGTextTranslate>.instance.getLanguage(_actor.name)));
			return;
		}
		Ray ray = WCGCameraController.instance.controlCamera.ScreenPointToRay (_pos);
		RaycastHit hit;
		if (!Physics.Raycast(ray, out hit)) {
			return;
		}
		// The world-space hit point becomes a map position, so the map-position overload can be
		// reused for both input forms.
		DLMapPos point = new DLMapPos(hit.point);
		if (!PutActor(point, _actor, _actorLevel, _team, _count)) {
			_team.BattleMgr.Stage.noticeTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*AREACANNOTPUTACTOR"));
			return;
		}
	}

	public bool PutActor(DLMapPos _pos, WCGActorRefObj _actor, WCGActorLevel _actorLevel, WCGBattleTeam _team, int _count) {
		// CreateAble can replace _pos through its out argument, so the queued operation uses the
		// position it writes back rather than the requested one. Nothing is queued on false, and
		// the caller decides whether to show a notice.
		if (_team.BattleMgr.Map.CreateAble(_pos, _team.GroupObj.id, _actor, 5, out _pos)) {
			WCGSingleton<WCGPlayerOperationMgr>.instance.AddOperation(new PutActorPlayerOp(_actor, _actorLevel, _count, _pos, _team));
			return true;
		}
		return false;
	}

	/// <summary>
	/// Returns false when the raycast misses. Unlike PutActor, it shows no notice in that case.
	/// </summary>
	public bool PutHero(Vector2 _pos, long _heroActorId, WCGBattleTeam _team) {
		Ray ray = WCGCameraController.instance.controlCamera.ScreenPointToRay (_pos);
		RaycastHit hit;
		if (!Physics.Raycast(ray, out hit)) {
			return false;
		}
		DLMapPos point = new DLMapPos(hit.point);
		return PutHero(point, _heroActorId, _team);
	}

	public bool PutHero(DLMapPos _pos, long _heroActorId, WCGBattleTeam _team) {
		// The hero must be known to the team's hero manager and be in CAN_DISPATCH state; either
		// failure returns false quietly. Only a rejected position shows a notice, and as with
		// PutActor the queued position is the one CreateAble writes back.
		WCGActorHeroMgr.WCGActorHeroInfo _actorInfo = _team.heroMgr.getActorHeroInfo(_heroActorId);
		if (_actorInfo == null) {
			return false;
		}
		if (_actorInfo.heroState != EWCGHeroState.CAN_DISPATCH) {
			return false;
		}
		if (_team.BattleMgr.Map.CreateAble(_pos, _team.GroupObj.id, _actorInfo.actorRef, 5, out _pos)) {
			WCGSingleton<WCGPlayerOperationMgr>.instance.AddOperation(new PutHeroPlayerOp(_actorInfo.actorRef, _actorInfo.actorLevel, _pos, _team));
			return true;
		}
		_team.BattleMgr.Stage.noticeTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*HEROPUTONUNTRUEAREA"));
		return false;
	}

	public void UseTeamSkill(WCGBattleTeam _team, TeamSkillObj _skillObj, DLMapPos _pos) {
		// Queued with no cost or condition check here.
		WCGSingleton<WCGPlayerOperationMgr>.instance.AddOperation(new UseSkillToPosPlayerOp(_team, _skillObj, _pos));
	}

	/// <summary>
	/// The two overloads differ only in whether the target is given as separate x/z map coordinates
	/// or as a DLMapPos. Both build the operation for the stage's self team.
	/// </summary>
	public void UseHeroSkill(WCGBattleTeam _team, WCGActorHeroMgr.WCGActorHeroInfo _heroInfo, int _mapPosX, int _mapPosZ) {
		WCGSingleton<WCGPlayerOperationMgr>.instance.AddOperation(new UseHeroSkillToPosPlayerOp(_AWCGGStageBattle.instance.BattleMgr.SelfTeam, _heroInfo, _mapPosX, _mapPosZ));
	}

	public void UseHeroSkill(WCGBattleTeam _team, WCGActorHeroMgr.WCGActorHeroInfo _heroInfo, DLMapPos _pos) {
		WCGSingleton<WCGPlayerOperationMgr>.instance.AddOperation(new UseHeroSkillToPosPlayerOp(_AWCGGStageBattle.instance.BattleMgr.SelfTeam, _heroInfo, _pos));
	}

	public void CreateActorBuilding(DLMapPos _point, WCGActorLevel _actorLevel, WCGActorRefObj _building, WCGActorLevel _buildingLevel, WCGBattleTeam _team) {
		// Only the actor level's id is passed on to the operation, not the level object itself.
		WCGSingleton<WCGPlayerOperationMgr>.instance.AddOperation(new PutActorBuildingPlayerOp(_building, _buildingLevel, _actorLevel.id, _point, _team));
	}

	public void CreateHeroBuilding(DLMapPos _point, WCGActorHeroMgr.WCGActorHeroInfo _heroInfo, WCGActorRefObj _building, WCGActorLevel _buildingLevel, WCGBattleTeam _team) {
		WCGSingleton<WCGPlayerOperationMgr>.instance.AddOperation(new PutHeroBuildingPlayerOp(_building, _buildingLevel, _heroInfo, _point, _team));
	}

	public void CreateBuilding(DLMapPos _point, WCGActorRefObj buildingRef, WCGActorLevel _buildingLevel, WCGBattleTeam _team) {
		WCGSingleton<WCGPlayerOperationMgr>.instance.AddOperation(new PutBuildingPlayerOp(buildingRef, _buildingLevel, _point, _team));
	}

	public void AddProduceActor(WCGActorRefObj _actor, WCGActorLevel _level, WCGBattleTeam _team, int _num) {
		// An increase is queued without any availability check.
		WCGSingleton<WCGPlayerOperationMgr>.instance.AddOperation(new AddProducePlayerOp(_actor, _level, _team, _num));
	}

	public void DelProduceActor(WCGActorRefObj _actor, WCGActorLevel _level, WCGBattleTeam _team, int _num) {
		// Checks only that at least one unit is in production, whatever _num is. For example, with
		// 1 queued and _num 3 the removal is still queued.
		if (!_team.CardMgr.OperationProduceEnough(_actor.id, 1)) {
			_team.BattleMgr.Stage.noticeTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*QUANTITYTOBEPRODUCEISZERO"));
			return;
		}
		WCGSingleton<WCGPlayerOperationMgr>.instance.AddOperation(new DelProducePlayerOp(_actor, _level, _team, _num));
	}

	/// <summary>
	/// Checks run in a fixed order: null arguments, then an operation already running (temporary or
	/// real), then the operation's actor conditions combined with AND, then resource costs. Only
	/// the condition and resource failures show anything, and only when _popTip is true.
	/// </summary>
	public bool OutCombat_CheckActorOperation(WCGActorLogic _actor, WCGActorOperation _operation, bool _popTip = false) {
		if ((_operation == null) || (_actor == null)) {
			return false;
		}
		if (_actor.OperationInfo.isTempOpIng || _actor.OperationInfo.isOpIng) {
			return false;
		}
		if (!WCGSingleton<WCGSingleConditionDealerMgr>.instance.IsEnable(_operation.actor_condition_list, _actor, EWCGJudgeChar.AND, null, 0)) {
			if (_popTip) {
				// The tip is the operation's unmet_tip; a null or empty tip shows nothing.
				string tip = getConditionTip(_operation);
				if(!string.IsNullOrEmpty(tip)){
					_AWCGGStageBattle.instance.noticeTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage(tip));
				}
			}
			return false;
		}

		// Actors of a shared team spend the local player's resources (the stage's self team)
		// rather than their own team's. The shortfall notice likewise lists the self team's
		// missing resource types.
		if (_actor.BelongTeam.IsShareTeam) {
			if (!_AWCGGStageBattle.instance.BattleMgr.SelfTeam.ResourceMgr.OperationEnough(_operation.cost_condition_list)) {
				if (_popTip) {
					List<EWCGResouceType> resList = _AWCGGStageBattle.instance.BattleMgr.SelfTeam.ResourceMgr.notEnoughResouceType(_operation.cost_condition_list);
					_AWCGGStageBattle.instance.BattleMgr.SelfTeam.BattleMgr.Stage.noticeResNotEnough(resList);
				}
				return false;
			}
		} else {
			if (!_actor.BelongTeam.ResourceMgr.OperationEnough(_operation.cost_condition_list)) {
				if (_popTip) {
					List<EWCGResouceType> resList = _actor.BelongTeam.ResourceMgr.notEnoughResouceType(_operation.cost_condition_list);
					_actor.BelongTeam.BattleMgr.Stage.noticeResNotEnough(resList);
				}
				return false;
			}
		}
		return true;
	}

	public void ConfimActorOperation(WCGActorLogic _actor, WCGActorOperation _operation) {
		// Re-runs the full check with tips enabled, so a confirm that fails still tells the player
		// why.
		if (!OutCombat_CheckActorOperation(_actor, _operation, true)) {
			return;
		}
		// The self team's selected actor is cleared only after the check passes, so a failed
		// confirm keeps the selection.
		_actor.BelongTeam.BattleMgr.SelfTeam.ActorMgr.setSelectActor(null);
		if (_actor.BelongTeam.IsShareTeam) {
			// A shared-team actor gets the share variant of the operation, which also carries the
			// self team that pays the cost.
			WCGSingleton<WCGPlayerOperationMgr>.instance.AddOperation(new ShareActor3DPlayerOp(_actor, _operation, _AWCGGStageBattle.instance.BattleMgr.SelfTeam));
		} else {
			WCGSingleton<WCGPlayerOperationMgr>.instance.AddOperation(new Actor3DPlayerOp(_actor, _operation));
		}
	}

	public void CancelOperation(WCGActorLogic _actor) {
		// Only a real operation in progress can be cancelled. Nothing happens while a temporary
		// operation is pending, or when the actor is idle.
		if (_actor.OperationInfo.isTempOpIng || !_actor.OperationInfo.isOpIng) {
			return;
		}
		if (!_actor.OperationInfo.CurOperation.can_cancel) {
			return;
		}
		// The cancel variant follows how the running operation was started (IsShareOp), not which
		// team the actor belongs to.
		if (_actor.OperationInfo.IsShareOp) {
			WCGSingleton<WCGPlayerOperationMgr>.instance.AddOperation(new CancelShare3DPlayerOp(_actor, _actor.OperationInfo.CurOperation));
		} else {
			WCGSingleton<WCGPlayerOperationMgr>.instance.AddOperation(new Cancel3DPlayerOp(_actor, _actor.OperationInfo.CurOperation));
		}
	}

	public void ConfirmSelect(long _dungeonId, WCGBattleTeamInfo _info) {
		// Unpacks the team info into the explicit-argument overload.
		ConfirmSelect(_dungeonId, _info.RaceId, _info.ActorIds, _info.HeroIds, _info.HouseActorId, _info.BowTowerActorId);
	}

	public void ConfirmSelect(WCGDungeonRefObj _dungeonRef, WCGBattleTeamInfo _info) {
		ConfirmSelect(_dungeonRef, _info.RaceId, _info.ActorIds, _info.HeroIds, _info.HouseActorId, _info.BowTowerActorId);
	}

	public void ConfirmSelect(long _dungeonId, long _raceId, List<long> _actorList, List<long> _heroList, long _houseActorId, long _bowTowerActorId) {
		// Logs and returns when the dungeon id has no reference data.
		WCGDungeonRefObj _dungeonRef = WCGSingleton<WCGRefCoreMgr>.instance.dungeonMap.getRef(_dungeonId);
		if (_dungeonRef == null) {
			Debug.LogError("Can not Find dungeon ref for id: " + _dungeonId);
			return;
		}
		ConfirmSelect(_dungeonRef, _raceId, _actorList, _heroList, _houseActorId, _bowTowerActorId);
	}

	public void ConfirmSelect(WCGDungeonRefObj _dungeonRef, long _raceId, List<long> _actorList, List<long> _heroList, long _houseActorId, long _bowTowerActorId) {
		if (_dungeonRef == null) {
			return;
		}
		WCGMapRefObj _mapRef = WCGSingleton<WCGRefCoreMgr>.instance.mapMap.getRef(_dungeonRef.mapId);
		if (_mapRef == null) {
			Debug.LogError("Map id: " + _dungeonRef.mapId + " is null!!!");
			return;
		}
		// The number of player groups on the dungeon's map decides the mode. Zero is logged as an
		// error, one enters a local single battle, and more sends a match request to the server.
		if (_mapRef.player_group_list.Count == 0) {
			Debug.LogError("Map id: " + _dungeonRef.mapId + " has no player!!!");
			return;
		}
		if (_mapRef.player_group_list.Count == 1) {
			// Enters the loading-mist scene first and builds the battle stage in its init
			// delegate. The stage then registers quitScene, so the mist closes once the stage's
			// own init runs.
			_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLoadingMist>.instance.enterScene();
			_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLoadingMist>.instance.regInitDelegate(delegate() {
				WCGGStageBattleSingle _stage = WCGGStageBattleSingle.enterBattleStage(_dungeonRef.mapId, _raceId, _actorList, _heroList, _houseActorId, _bowTowerActorId, _dungeonRef.time_scale, _dungeonRef.battle_music, _dungeonRef.race_sk_list, _dungeonRef.add_race_sk_num, _dungeonRef.cpt_lvl_extra_carry_list, _dungeonRef.check, _dungeonRef.hide_wnd_type_list, 0);
				_stage.regInitDelegate(_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLoadingMist>.instance.quitScene);
			});
			
		} else {
			WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_002_MatchOp.make_001_ReqStartNormalMatch(_dungeonRef.id, _raceId, _actorList, _heroList, _houseActorId, _bowTowerActorId));
		}
	}

	/// <summary>
	/// A debug helper that creates an actor directly at the screen point. Buildings must pass
	/// Buildable, with a notice otherwise. Other actors must pass pointEnable for their weight,
	/// move type and collision flag, and otherwise fail silently.
	/// </summary>
	public void CreateTestActor(Vector2 _screenPos, WCGActorRefObj _actorRef, int _level, WCGBattleTeam _team, bool _isInfiniteHp, EWCGActorOpState _opState) {
		Ray ray = WCGCameraController.instance.controlCamera.ScreenPointToRay (_screenPos);
		RaycastHit hit;
		if (!Physics.Raycast(ray, out hit)) {
			return;
		}
		bool isBuilding = false;
		DLMapPos point = new DLMapPos(hit.point);
		if (_actorRef.actor_type == EWCGActorType.BUILDING) {
			isBuilding = true;
			if (!_team.BattleMgr.Map.Buildable(point, _actorRef)) {
				_AWCGGStageBattle.instance.noticeTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*pos_unable_create_building"));
				return;
			}
		}

		if (isBuilding) {
			// With _isInfiniteHp, the actor returned by RealCreateActor gets 100000000 added to
			// its HP property and its current HP set to 100000000. Only this building path passes
			// _opState; the other paths create the actor in BATTLE state.
			if (_isInfiniteHp) {
				WCGActorLogic _actor = _team.BattleMgr.RealCreateActor(point, _team, _actorRef, _level, null, null, _opState, _AWCGGStageBattle.instance.BattleMgr._logicTimeMS);
				if (_actor != null) {
					_actor.BuffMgr.PropertyContainer.addValue(new WCGPropertyInfoObj(){type = EWCGPropertyType.HP, value = 100000000});
					_actor.valueMgr.SetHp(100000000);
				}
			} else {
				_team.BattleMgr.CreateActor(point, _team, _actorRef, _level, null, null, EWCGActorOpState.BATTLE, _AWCGGStageBattle.instance.BattleMgr._logicTimeMS);
			}
		} else {
			if (_team.BattleMgr.Map.pointEnable(point.x, point.z, _actorRef.weight, _actorRef.move_type, _actorRef.ignore_collide)) {
				if (_isInfiniteHp) {
					WCGActorLogic _actor = _team.BattleMgr.RealCreateActor(point, _team, _actorRef, _level, null, null, EWCGActorOpState.BATTLE, _AWCGGStageBattle.instance.BattleMgr._logicTimeMS);
					if (_actor != null) {
						_actor.BuffMgr.PropertyContainer.addValue(new WCGPropertyInfoObj(){type = EWCGPropertyType.HP, value = 100000000});
						_actor.valueMgr.SetHp(100000000);
					}
				} else {
					_team.BattleMgr.CreateActor(point, _team, _actorRef, _level, null, null, EWCGActorOpState.BATTLE, _AWCGGStageBattle.instance.BattleMgr._logicTimeMS);
				}
			}
		}
	}

	/**
	 * 创建表演动画用的单位
	 */
	public void CreateTestActorNoneAI(Vector2 _screenPos, WCGActorRefObj actor, WCGActorLevel actorLevel, WCGBattleTeam _team) {
		Ray ray = WCGCameraController.instance.controlCamera.ScreenPointToRay (_screenPos);
		RaycastHit hit;
		if (!Physics.Raycast(ray, out hit)) {
			return;
		}
		
		bool isBuilding = false;
		DLMapPos point = new DLMapPos(hit.point);
		if (actor.actor_type == EWCGActorType.BUILDING) {
			isBuilding = true;
			if (!_team.BattleMgr.Map.Buildable(point, actor)) {
				_AWCGGStageBattle.instance.noticeTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*pos_unable_create_building"));
				return;
			}
		}

		if (isBuilding) {
			// Each actor gets a fresh id from GetNewActorSid before it is created without AI.
			long onlyId = _team.BattleMgr.GetNewActorSid();
			_team.BattleMgr.CreateActorNoneAI(onlyId, point, _team, actor.id, actorLevel.level, 0);
		} else {
			if (_team.BattleMgr.Map.pointEnable(point.x, point.z, actor.weight, actor.move_type, actor.ignore_collide)) {
				long onlyId = _team.BattleMgr.GetNewActorSid();
				_team.BattleMgr.CreateActorNoneAI(onlyId, point, _team, actor.id, actorLevel.level, 0);
			}
		}
	}

	/// <summary>
	/// Returns the type of condition that blocks the actor, or NONE when the group is met or empty.
	/// A leaf is tested directly. For child lists, AND (and any other judge type) returns the first
	/// unmet child's type. OR returns NONE as soon as any child is met, and otherwise the type from
	/// the last non-null child tested. For example, OR over [unmet A, unmet B] yields B, and AND
	/// over [met, unmet B, unmet C] yields B.
	/// </summary>
	public EWCGSingleConditionType GetNotMeetConditionType(WCGSingleConditionGroupObj _condition, WCGActorLogic _actor) {
		if (_condition == null || !_condition.hasCondition()) {
			return EWCGSingleConditionType.NONE;
		}
		if (_condition.conditionObj.conditionType != EWCGSingleConditionType.NONE) {
			if (!WCGSingleton<WCGSingleConditionDealerMgr>.instance.IsEnable(_condition.conditionObj.condition, _actor, null, 0)) {
				return _condition.conditionObj.conditionType;
			}
			return EWCGSingleConditionType.NONE;
		} else if (_condition.childConditionList != null && _condition.childConditionList.Count > 0) {
			WCGSingleConditionGroupObj _child = null;
			EWCGSingleConditionType _temp = EWCGSingleConditionType.NONE;
			for (int i = 0; i < _condition.childConditionList.Count; i ++) {
				_child = _condition.childConditionList[i];
				if (_child == null) {
					continue;
				}
				_temp = GetNotMeetConditionType(_child, _actor);
				if (_condition.judgeType == EWCGJudgeChar.OR) {
					if (_temp == EWCGSingleConditionType.NONE) {
						return EWCGSingleConditionType.NONE;
					}
				} else if (_condition.judgeType == EWCGJudgeChar.AND) {
					if (_temp != EWCGSingleConditionType.NONE) {
						return _temp;
					}
				} else {
					if (_temp != EWCGSingleConditionType.NONE) {
						return _temp;
					}
				}
			}
			if (_condition.judgeType == EWCGJudgeChar.OR) {
				return _temp;
			} else if (_condition.judgeType == EWCGJudgeChar.AND) {
				return EWCGSingleConditionType.NONE;
			} else {
				return EWCGSingleConditionType.NONE;
			}
		} else {
			return EWCGSingleConditionType.NONE;
		}
	}

	public string getConditionTip(WCGActorOperation _operation) {
		// A null operation gives an empty tip, which the caller treats as nothing to show.
		if (_operation == null) {
			return string.Empty;
		}
		return _operation.unmet_tip;
	}
	/// <summary>
	/// Relive needs the DEATH state and enough of the level's hero_relive_cost. A pending temporary
	/// operation ends silently, a wrong state logs an error, and a shortfall shows the missing
	/// resource types.
	/// </summary>
	public void ReliveHero(WCGActorHeroMgr.WCGActorHeroInfo _heroInfo, WCGBattleTeam _team) {
		if (_heroInfo.isTempOpIng) {
			return;
		}
		
		if(_heroInfo.heroState != EWCGHeroState.DEATH) {
			Debug.LogError("点击复活按钮事件处理  失败..." + _heroInfo.heroState);
			return ;
		}
		
		if (!_team.ResourceMgr.OperationEnough(_heroInfo.actorLevel.hero_relive_cost)) {
			_AWCGGStageBattle.instance.noticeResNotEnough(_team.ResourceMgr.notEnoughResouceType(_heroInfo.actorLevel.hero_relive_cost));
			return ;
		}
		
		WCGSingleton<WCGPlayerOperationMgr>.instance.AddOperation(new ReliveHeroPlayerOp(_heroInfo, _team));
	}
	
	/// <summary>
	/// Same checks as ReliveHero, but priced by ReliveNowCost, and a wrong state returns without
	/// logging.
	/// </summary>
	public void ReliveHeroNow(WCGActorHeroMgr.WCGActorHeroInfo _heroInfo, WCGBattleTeam _team) {
		if (_heroInfo.isTempOpIng) {
			return;
		}
		if(_heroInfo.heroState != EWCGHeroState.DEATH) {
			return ;
		}
		if (!_team.ResourceMgr.OperationEnough(_heroInfo.ReliveNowCost)) {
			_AWCGGStageBattle.instance.noticeResNotEnough(_team.ResourceMgr.notEnoughResouceType(_heroInfo.ReliveNowCost));
			return ;
		}
		WCGSingleton<WCGPlayerOperationMgr>.instance.AddOperation(new ReliveHeroNowPlayerOp(_heroInfo, _team));
	}

	/// <summary>
	/// Only a hero in RELIVE_ING can cancel; there is no resource check.
	/// </summary>
	public void CancelReliveHero(WCGActorHeroMgr.WCGActorHeroInfo _heroInfo, WCGBattleTeam _team) {
		if (_heroInfo.isTempOpIng) {
			return;
		}
		if(_heroInfo.heroState != EWCGHeroState.RELIVE_ING) {
			Debug.LogError("点击取消复活按钮事件处理  失败..." + _heroInfo.heroState);
			return ;
		}
			
		WCGSingleton<WCGPlayerOperationMgr>.instance.AddOperation(new CancelReliveHeroPlayerOp(_heroInfo, _team));
	}
}
