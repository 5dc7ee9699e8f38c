/*
 * Chooses the single nearest selectable actor around the AI's actor that passes a move-type mask
 * and a relation filter, and returns it as a WCGAITarInfoInstance. Its selection matches the
 * NEAR_ALL logic, except that actors whose CannotSelect is true are also rejected. read fills the
 * range, relation and move-type mask from a colon-separated string. selectTar checks the previous
 * target, then scans area actors while _judgeActor tightens a ref squared-distance bound.
 */
using UnityEngine;
using System.Collections.Generic;

public class WCGAITarNearest : _AWCGBasicAITar {
	private int _m_iRange;
	private int _m_eRelationType;
	private int _m_iMoveType;

	public WCGAITarNearest() {
		_m_iRange = 0;
		_m_iMoveType = 0;
	}

	public override EWCGAITarType tarType { get {
			return EWCGAITarType.NEAR_TAR;
		} }
	public override _AWCGAIBasicTarInfo selectTar (WCGActorAI _ai, long _timeline) {
		WCGActorLogic _nearestActor = null;
		WCGActorLogic _bestActor = null;
		float _nearestSqrDis;
		WCGActorLogic _actor = getTarActor (_ai);
		DLMapPos _actorPos = _actor.CenterPos;
		float _fDistance = (_m_iRange + _actor.GetProperty(EWCGPropertyType.LOCK_RANGE)) / 100.0f;
		// The bound is float.MaxValue when the range is not positive, so no circle limit applies.
		_nearestSqrDis = _m_iRange > 0 ? _fDistance * _fDistance : float.MaxValue;

		//如果继承目标
		if (_m_bInheritA || _ai.lastTarCond == this) {
			// A previous target that still passes is returned immediately, so the AI stays on it
			// even if a nearer actor exists.
			if (_judgeActor (_actor, _actorPos, _fDistance, ref _nearestSqrDis, _ai.lastTarTarget)) {
				return new WCGAITarInfoInstance (_ai.lastTarTarget);
			}
		}

		List<WCGActorLogic> _actorList = _actor.BelongTeam.BattleMgr.areaMgr.getActorList (_actorPos, (int)_fDistance);
		for (int _idx = 0, _cnt = _actorList.Count; _idx < _cnt; _idx++) {
			_nearestActor = _actorList[_idx];
			// Each true result is strictly closer than all earlier hits, so the final _bestActor
			// is the nearest.
			if (_judgeActor (_actor, _actorPos, _fDistance, ref _nearestSqrDis, _nearestActor)) {
				_bestActor = _nearestActor;
			}
		}
		if (_bestActor == null) {
			return null;
		}
		return new WCGAITarInfoInstance (_bestActor);
	}

	protected bool _judgeActor(WCGActorLogic _searchActor, DLMapPos _searchActorPos, float _distance, ref float _nearestSqrDis, WCGActorLogic _actor) {
		if (_actor == null) {
			return false;
		}

		// Each move type maps to one bit. For example, move_type 2 needs the bit value 4 set in
		// _m_iMoveType.
		int _nowMoveTypeBit = 1 << (int)_actor.ActorRef.move_type;
		// Cheap checks run first. Unselectable, dead or wrongly related actors never reach the
		// distance test.
		if ((_nowMoveTypeBit & _m_iMoveType) == 0 || _actor.CannotSelect()
			|| _actor.IsDeath() || !WCGBattleCommon.IsRelationship(_searchActor, _actor, _m_eRelationType)) {
			return false;
		}
		DLMapPos _actorPos = _actor.CenterPos;
		//检测距离
		float _fAbsX = Mathf.Abs (_searchActorPos.x - _actorPos.x);
		float _fAbsZ = Mathf.Abs (_searchActorPos.z - _actorPos.z);
		if (_distance > 0) {
			if (_fAbsX > _distance || _fAbsZ > _distance) {
				return false;
			}
		}
		float _fSqrDis = _fAbsX * _fAbsX + _fAbsZ * _fAbsZ;
		// Only strictly closer actors win, and each win lowers the bound for the rest of the scan.
		if (_fSqrDis < _nearestSqrDis) {
			_nearestSqrDis = _fSqrDis;
			return true;
		}
		return false;
	}

	public static WCGAITarNearest read(string _infoStr) {
		WCGAITarNearest _nearest = new WCGAITarNearest();
		// Unlike NEAR_ALL, there is no field-count check. A missing field throws inside the try
		// and yields null.
		string[] _allInfos = _infoStr.Split (new char[]{':'});
		try {
			_nearest._m_iRange = int.Parse (_allInfos [0]);
			_nearest._m_eRelationType = WCGResCommon.readRelationBitValue (_allInfos [1]);
			_nearest._m_iMoveType = WCGResCommon.readMoveTypeBitValue (_allInfos, 2);
		} catch (System.Exception) {
			Debug.LogError ("Error Format for AI Tar - Near_Tar example: enum:range:enemy_type Error Str: " + _infoStr);
			return null;
		}

		return _nearest;
	}

}
