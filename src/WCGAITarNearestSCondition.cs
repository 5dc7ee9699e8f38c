/*
 * Selects the nearest selectable actor around the AI's actor that matches a relation and passes a
 * condition group evaluated on the candidate alone. It returns that actor as a
 * WCGAITarInfoInstance. read parses the range, the relation and optional condition text. selectTar
 * derives the distance and squared-distance bound and returns a previous target that still
 * qualifies. Otherwise it scans nearby actors while _judgeActor filters them and shrinks the bound
 * by ref.
 */
using UnityEngine;
using System.Collections.Generic;

public class WCGAITarNearestSCondition : _AWCGBasicAITar {
	private int _m_iRange;
	private int _m_eRelationType;
	private WCGSingleConditionGroupObj _m_lConditionList;

	public WCGAITarNearestSCondition() {}

	public override EWCGAITarType tarType { get {
			return EWCGAITarType.NEAR_TAR_S_COND;
		} }
	public override _AWCGAIBasicTarInfo selectTar (WCGActorAI _ai, long _timeline) {
		WCGActorLogic _nearestActor = null;
		WCGActorLogic _bestActor = null;
		float _nearestSqrDis;
		WCGActorLogic _actor = getTarActor (_ai);
		DLMapPos _actorPos = _actor.CenterPos;
		// Example: range 500 and LOCK_RANGE 0 give distance 5 and a starting bound of 25. A range
		// of 0 or less uses float.MaxValue instead.
		float _fDistance = (_m_iRange + _actor.GetProperty(EWCGPropertyType.LOCK_RANGE)) / 100.0f;
		_nearestSqrDis = _m_iRange > 0 ? _fDistance * _fDistance : float.MaxValue;

		//如果继承目标
		if (_m_bInheritA || _ai.lastTarCond == this) {
			// If the inherited target still qualifies it is returned at once, even when a nearer
			// actor exists.
			if (_judgeActor (_actor, _actorPos, _fDistance, ref _nearestSqrDis, _ai.lastTarTarget, _timeline)) {
				return new WCGAITarInfoInstance (_ai.lastTarTarget);
			}
		}

		List<WCGActorLogic> _actorList = _actor.BelongTeam.BattleMgr.areaMgr.getActorList (_actorPos, (int)_fDistance);
		for (int _idx = 0, _cnt = _actorList.Count; _idx < _cnt; _idx++) {
			_nearestActor = _actorList[_idx];
			// Only strictly nearer candidates return true, so the last one kept is the closest.
			if (_judgeActor (_actor, _actorPos, _fDistance, ref _nearestSqrDis, _nearestActor, _timeline)) {
				_bestActor = _nearestActor;
			}
		}
		if (_bestActor == null) {
			return null;
		}
		return new WCGAITarInfoInstance (_bestActor);
	}

	protected bool _judgeActor(WCGActorLogic _searchActor, DLMapPos _searchActorPos, float _distance, ref float _nearestSqrDis, WCGActorLogic _actor, long _timeline) {
		if (_actor == null) {
			return false;
		}
		// The condition group sees only the candidate, with null as the other actor. It runs after
		// the death, selectability and relation checks.
		if (_actor.IsDeath() || _actor.CannotSelect() || !WCGBattleCommon.IsRelationship(_searchActor, _actor, _m_eRelationType)
			|| !WCGSingleton<WCGSingleConditionDealerMgr>.instance.IsEnable(_m_lConditionList, _actor, null, _timeline)) {
			return false;
		}
		DLMapPos _actorPos = _actor.CenterPos;
		//检测距离
		float _fAbsX = Mathf.Abs (_searchActorPos.x - _actorPos.x);
		float _fAbsZ = Mathf.Abs (_searchActorPos.z - _actorPos.z);
		// The per-axis check rejects far actors before the squared distance is computed.
		if (_distance > 0) {
			if (_fAbsX > _distance || _fAbsZ > _distance) {
				return false;
			}
		}
		float _fSqrDis = _fAbsX * _fAbsX + _fAbsZ * _fAbsZ;
		// The bound is strict, so a tie with the current best keeps the earlier actor.
		if (_fSqrDis < _nearestSqrDis) {
			_nearestSqrDis = _fSqrDis;
			return true;
		}
		return false;
	}

	public static WCGAITarNearestSCondition read(string _infoStr) {
		WCGAITarNearestSCondition _nearCond = new WCGAITarNearestSCondition();
		// Splitting into at most 3 parts leaves colons inside the condition text intact.
		string[] _allInfos = _infoStr.Split (new char[]{':'}, 3);
		try {
			_nearCond._m_iRange = int.Parse (_allInfos [0]);
			_nearCond._m_eRelationType = WCGResCommon.readRelationBitValue (_allInfos [1]);
			// Without a third field the condition list is left unset.
			if (_allInfos.Length > 2) {
				string _noticeInfo = "选择最近目标条件错误:" + _allInfos [2];
				_nearCond._m_lConditionList = WCGSingleConditionGroupObj.readConditionGroupList (_allInfos [2], _noticeInfo);
			}
		} catch (System.Exception _e) {
			// Only the exception message is logged here, followed by the offending string. Null
			// signals the failure.
			Debug.LogError (_e.Message);
			Debug.LogError ("条件配置错误 - NEAR_TAR_S_COND near_tar_s_cond:300:enemy:v_rng:hp:-1:500 Error Str: " + _infoStr);
			return null;
		}

		return _nearCond;
	}

}
