/*
 * Selects the closest actor around the AI's actor whose relation matches and that satisfies a
 * condition group checked against both the searcher and the candidate. It returns that actor as a
 * WCGAITarAllInfoInstance, and there is no move-type mask. selectTar sets the distance and the
 * starting bound, tries the previous target, then scans nearby actors. _judgeActor filters each
 * one and shrinks the best squared distance by ref.
 */
using UnityEngine;
using System.Collections.Generic;

public class WCGAITarNearAllCondition : _AWCGBasicAITar {
	private int _m_iRange;
	private int _m_eRelationType;
	private WCGBothConditionGroupObj _m_lConditionList;

	public WCGAITarNearAllCondition() {}

	public override EWCGAITarType tarType { get {
			return EWCGAITarType.NEAR_ALL_D_COND;
		} }
	public override _AWCGAIBasicTarInfo selectTar (WCGActorAI _ai, long _timeline) {
		WCGActorLogic _nearestActor = null;
		WCGActorLogic _bestActor = null;
		float _nearestSqrDis;
		WCGActorLogic _actor = getTarActor (_ai);
		DLMapPos _actorPos = _actor.CenterPos;
		// Search distance is (range + LOCK_RANGE) / 100. A non-positive range leaves the bound at
		// float.MaxValue, so only the per-axis test limits distance, and nothing does when the sum
		// is not positive.
		float _fDistance = (_m_iRange + _actor.GetProperty(EWCGPropertyType.LOCK_RANGE)) / 100.0f;
		_nearestSqrDis = _m_iRange > 0 ? _fDistance * _fDistance : float.MaxValue;

		//如果继承目标
		if (_m_bInheritA || _ai.lastTarCond == this) {
			// The inherited target goes through the same filters, conditions and bound, so it is
			// kept only while it still qualifies.
			if (_judgeActor (_actor, _actorPos, _fDistance, ref _nearestSqrDis, _ai.lastTarTarget, _timeline)) {
				return new WCGAITarAllInfoInstance (_ai.lastTarTarget);
			}
		}

		List<WCGActorLogic> _actorList = _actor.BelongTeam.BattleMgr.areaMgr.getActorList (_actorPos, (int)_fDistance);
		for (int _idx = 0, _cnt = _actorList.Count; _idx < _cnt; _idx++) {
			_nearestActor = _actorList[_idx];
			// Only a strictly nearer match returns true, so _bestActor ends as the closest actor.
			// Equal distances keep the earlier one.
			if (_judgeActor (_actor, _actorPos, _fDistance, ref _nearestSqrDis, _nearestActor, _timeline)) {
				_bestActor = _nearestActor;
			}
		}
		if (_bestActor == null) {
			return null;
		}
		return new WCGAITarAllInfoInstance (_bestActor);
	}

	protected bool _judgeActor(WCGActorLogic _searchActor, DLMapPos _searchActorPos, float _distance, ref float _nearestSqrDis, WCGActorLogic _actor, long _timeline) {
		if (_actor == null) {
			return false;
		}
		// The condition group receives both actors and the timeline. It runs only after the
		// cheaper death and relation tests pass.
		if (_actor.IsDeath() || !WCGBattleCommon.IsRelationship(_searchActor, _actor, _m_eRelationType)
			|| !WCGSingleton<WCGBothConditionDealerMgr>.instance.IsEnable(_searchActor, _actor, _m_lConditionList, _timeline)) {
			return false;
		}
		DLMapPos _actorPos = _actor.CenterPos;
		//检测距离
		float _fAbsX = Mathf.Abs (_searchActorPos.x - _actorPos.x);
		float _fAbsZ = Mathf.Abs (_searchActorPos.z - _actorPos.z);
		// Skipped when the distance is not positive, which leaves the starting bound as the only
		// limit.
		if (_distance > 0) {
			if (_fAbsX > _distance || _fAbsZ > _distance) {
				return false;
			}
		}
		float _fSqrDis = _fAbsX * _fAbsX + _fAbsZ * _fAbsZ;
		if (_fSqrDis < _nearestSqrDis) {
			_nearestSqrDis = _fSqrDis;
			return true;
		}
		return false;
	}

	public static WCGAITarNearAllCondition read(string _infoStr) {
		WCGAITarNearAllCondition _nearCond = new WCGAITarNearAllCondition();
		// A limit of 3 keeps every colon after the second inside the condition text. For example,
		// "300:enemy:a:b" gives range 300, relation "enemy" and condition text "a:b".
		string[] _allInfos = _infoStr.Split (new char[]{':'}, 3);
		try {
			_nearCond._m_iRange = int.Parse (_allInfos [0]);
			_nearCond._m_eRelationType = WCGResCommon.readRelationBitValue (_allInfos [1]);
			// With only two fields the condition list stays unset. A missing relation field throws
			// and is caught below.
			if (_allInfos.Length > 2) {
				_nearCond._m_lConditionList = WCGBothConditionGroupObj.readConditionGroupList (_allInfos [2]);
			}
		} catch (System.Exception) {
			Debug.LogError ("条件配置错误 - NEAR_ALL_D_COND example: enum:range:enemy_type Error Str: " + _infoStr);
			return null;
		}

		return _nearCond;
	}

}
