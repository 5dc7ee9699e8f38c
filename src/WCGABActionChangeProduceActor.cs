/// <summary>
/// Configured auto-battle action that looks up an actor reference by id and one of its level
/// entries, then adds or removes that many production entries for the battling team through the
/// battle-interaction singleton. read parses an "id:level:num" string; dealAction returns FAIL if
/// either lookup yields null.
/// </summary>
public class WCGABActionChangeProduceActor : _AWCGBasicABAction {
	private long _m_actorId;
	private int _m_level;
	private int _m_num;
	public WCGABActionChangeProduceActor() { }

	public override EWCGABActionType actionType { get { return EWCGABActionType.CHANGE_PRODUCE_ACTOR; } }

	public override EWCGABActionRes dealAction(WCGAutoBattle _ab) {
		var _actorRef = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_m_actorId);
		if (_actorRef == null) {
			return EWCGABActionRes.FAIL;
		}
		var _actorLvl = _actorRef.GetLevelInfo(_m_level);
		if (_actorLvl == null) {
			return EWCGABActionRes.FAIL;
		}

		// A positive count adds; zero or a negative count goes to the removal call with the value
		// passed unchanged.
		if (_m_num > 0) {
			WCGSingleton<WCGBattleInteract>.instance.AddProduceActor(_actorRef, _actorLvl, _ab.Team, _m_num);
		} else {
			WCGSingleton<WCGBattleInteract>.instance.DelProduceActor(_actorRef, _actorLvl, _ab.Team, _m_num);
		}
		return EWCGABActionRes.DONE_SUC;
	}

	public static WCGABActionChangeProduceActor read(string _infoStr) {
		var _config = new WCGABActionChangeProduceActor();
		try {
			var _strs = _infoStr.Split(':');
			_config._m_actorId = long.Parse(_strs[0]);
			_config._m_level = int.Parse(_strs[1]);
			_config._m_num = int.Parse(_strs[2]);
		} catch (System.Exception) {
			UnityEngine.Debug.LogError("条件配置错误 - CHANGE_PRODUCE_ACTOR example: act_id:act_lvl:num Error Str: " + _infoStr);
			throw;
		}
		return _config;
	}
}
