/// <summary>
/// Auto-battle action that picks at random one of the team's NORMAL cards whose recommend condition
/// equals the configured value and that has a ConditionActor, then adds or removes produce entries
/// for that card's actor and level. dealAction borrows a pooled list from the card-produce cache to
/// collect candidates and returns it to the pool on both branches. changeProduceActor checks team
/// resources before changing production. read parses a "recommendCondition:num" string.
/// </summary>
public class WCGABActionChangeProduceActorLvl : _AWCGBasicABAction {
	private int _m_recommendCondition;
	private int _m_num;
	public WCGABActionChangeProduceActorLvl() { }

	public override EWCGABActionType actionType { get { return EWCGABActionType.CHANGE_PRODUCE_ACTOR_LVL; } }

	public override EWCGABActionRes dealAction(WCGAutoBattle _ab) {
		// The list comes from a shared pool, so it is cleared before candidates are added.
		var _cacheDataList = WCGSingleton<WCGCardProduceCache>.instance.popItem();
		_cacheDataList.Clear();
		for (int c = 0; c < _ab.Team.CardMgr.Count; c++) {
			var _card = _ab.Team.CardMgr[c];
			if (_card.ActorData.actor_type == EWCGActorType.NORMAL && _card.ActorData.recommend_condition == _m_recommendCondition && _card.ConditionActor != null) {
				_cacheDataList.Add(_card);
			}
		}

		// With no matching card the action still reports DONE_SUC, not FAIL.
		if (_cacheDataList.Count > 0) {
			// Integer Random.Range excludes the upper bound, so _ran lies in 0..Count-1; three
			// candidates give 0, 1 or 2.
			var _ran = UnityEngine.Random.Range(0, _cacheDataList.Count);
			var _card = _cacheDataList[_ran];
			var _res = changeProduceActor(_card.ActorData, _card.ActorLevel, _ab.Team);
			WCGSingleton<WCGCardProduceCache>.instance.pushBackCacheItem(_cacheDataList);
			return _res;
		} else {
			WCGSingleton<WCGCardProduceCache>.instance.pushBackCacheItem(_cacheDataList);
		}
		return EWCGABActionRes.DONE_SUC;
	}

	private EWCGABActionRes changeProduceActor(WCGActorRefObj _refObj, WCGActorLevel _actorLevel, WCGBattleTeam _team) {
		// Resources are checked against produce_cost and _m_num before both the add and the remove
		// branch.
		if (_refObj == null || _actorLevel == null || !_team.ResourceMgr.Enough(_actorLevel.produce_cost, _m_num)) {
			return EWCGABActionRes.FAIL;
		}

		if (_m_num > 0) {
			// Only the card with the given actor data is checked: it allows the add when its produceCount
			// is at most 1, otherwise the result is FAIL. An empty card list falls through to
			// success.
			for (int i = 0; i < _team.CardMgr.Count; i++) {
				var _card = _team.CardMgr[i];
				if (_card.ActorData != _refObj) {
					continue;
				}
				if (_card.produceCount <= 1) {
					WCGSingleton<WCGBattleInteract>.instance.AddProduceActor(_refObj, _actorLevel, _team, _m_num);
					return EWCGABActionRes.DONE_SUC;
				} else {
					return EWCGABActionRes.FAIL;
				}
			}

		} else {
			WCGSingleton<WCGBattleInteract>.instance.DelProduceActor(_refObj, _actorLevel, _team, _m_num);
		}
		return EWCGABActionRes.DONE_SUC;
	}

	public static WCGABActionChangeProduceActorLvl read(string _infoStr) {
		var _config = new WCGABActionChangeProduceActorLvl();
		try {
			var _strs = _infoStr.Split(':');
			_config._m_recommendCondition = int.Parse(_strs[0]);
			_config._m_num = int.Parse(_strs[1]);
		} catch (System.Exception) {
			UnityEngine.Debug.LogError("条件配置错误 - CHANGE_PRODUCE_ACTOR example: recommendCondition:num Error Str: " + _infoStr);
			throw;
		}
		return _config;
	}
}
