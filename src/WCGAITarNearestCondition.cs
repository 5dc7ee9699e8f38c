/*
 * Selects the nearest selectable actor around the AI's actor whose relation matches and that
 * satisfies a condition group checked against both the searcher and the candidate. It returns that
 * actor as a WCGAITarInfoInstance. read parses the range, the relation and an optional condition
 * group. selectTar computes the distance and squared-distance bound, keeps a still-valid previous
 * target, and otherwise scans nearby actors. _judgeActor filters each actor and lowers the bound
 * by ref.
 */
using UnityEngine;
using System.Collections.Generic;

public class WCGAITarNearestCondition : _AWCGBasicAITar {
	private int _m_iRange;
	private int _m_eRelationType;
	private WCGBothConditionGroupObj _m_lConditionList;

	public WCGAITarNearestCondition() {}

	public override EWCGAITarType tarType { get {
			return EWCGAITarType.NEAR_TAR_D_COND;
		} }
	public override _AWCGAIBasicTarInfo selectTar (WCGActorAI _ai, long _timeline) {
		WCGActorLogic _nearestActor = null;
		WCGActorLogic _bestActor = null;
		float _nearestSqrDis;
		WCGActorLogic _actor = getTarActor (_ai);
		DLMapPos _actorPos = _actor.CenterPos;
		// Example: range 300 and LOCK_RANGE 100 give distance 4 and a starting bound of 16.
		float _fDistance = (_m_iRange + _actor.GetProperty(EWCGPropertyType.LOCK_RANGE)) / 100.0f;
		_nearestSqrDis = _m_iRange > 0 ? _fDistance * _fDistance : float.MaxValue;

		//如果继承目标
		if (_m_bInheritA || _ai.lastTarCond == this) {
			// The previous target is returned without a scan when it still passes every filter and
			// the bound.
			if (_judgeActor (_actor, _actorPos, _fDistance, ref _nearestSqrDis, _ai.lastTarTarget, _timeline)) {
				return new WCGAITarInfoInstance (_ai.lastTarTarget);
			}
		}

		List<WCGActorLogic> _actorList = _actor.BelongTeam.BattleMgr.areaMgr.getActorList (_actorPos, (int)_fDistance);
		for (int _idx = 0, _cnt = _actorList.Count; _idx < _cnt; _idx++) {
			_nearestActor = _actorList[_idx];
			// A true result means a strictly nearer candidate, so _bestActor ends as the closest.
			// Ties keep the earlier actor.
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
		// Dead or unselectable actors and wrong relations are rejected before the condition group
		// runs. The group receives the searcher, the candidate and the timeline.
		if (_actor.IsDeath() || _actor.CannotSelect() || !WCGBattleCommon.IsRelationship(_searchActor, _actor, _m_eRelationType)
			|| !WCGSingleton<WCGBothConditionDealerMgr>.instance.IsEnable(_searchActor, _actor, _m_lConditionList, _timeline)) {
			return false;
		}
		DLMapPos _actorPos = _actor.CenterPos;
		//检测距离
		float _fAbsX = Mathf.Abs (_searchActorPos.x - _actorPos.x);
		float _fAbsZ = Mathf.Abs (_searchActorPos.z - _actorPos.z);
		// With a non-positive distance, this box test is skipped, and only the starting bound
		// limits distance.
		if (_distance > 0) {
			if (_fAbsX > _distance || _fAbsZ > _distance) {
				return false;
			}
		}
		float _fSqrDis = _fAbsX * _fAbsX + _fAbsZ * _fAbsZ;
		// A candidate exactly on the bound or equal to the current best is rejected.
		if (_fSqrDis < _nearestSqrDis) {
			_nearestSqrDis = _fSqrDis;
			return true;
		}
		return false;
	}

	public static WCGAITarNearestCondition read(string _infoStr) {
		WCGAITarNearestCondition _nearCond = new WCGAITarNearestCondition();
		// A limit of 3 keeps the rest of the string, colons included, as the condition text.
		string[] _allInfos = _infoStr.Split (new char[]{':'}, 3);
		try {
			_nearCond._m_iRange = int.Parse (_allInfos [0]);
			_nearCond._m_eRelationType = WCGResCommon.readRelationBitValue (_allInfos [1]);
			// With only two fields the condition list stays unset. Any exception below returns
			// null.
			if (_allInfos.Length > 2) {
				_nearCond._m_lConditionList = WCGBothConditionGroupObj.readConditionGroupList (_allInfos [2]);
			}
		} catch (System.Exception) {
			Debug.LogError ("条件配置错误 - NEAR_TAR_D_COND example: enum:range:enemy_type Error Str: " + _infoStr);
			return null;
		}

		return _nearCond;
	}

}
