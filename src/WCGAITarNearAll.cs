/*
 * Picks the single closest actor around the AI's actor that passes a move-type mask and a relation
 * filter, and returns it as a WCGAITarAllInfoInstance. read builds an instance from a
 * colon-separated string. selectTar then works out a search distance and tries the previous
 * target. Otherwise it scans the area manager's actor list. _judgeActor both filters each
 * candidate and lowers a running best squared distance that is passed by ref.
 */
using UnityEngine;
using System.Collections.Generic;

public class WCGAITarNearAll : _AWCGBasicAITar {
	/// <summary>
	/// Added to the actor's LOCK_RANGE property and divided by 100 to get the search distance.
	/// </summary>
	private int _m_iRange;
	private int _m_eRelationType;
	/// <summary>
	/// Bit mask of accepted move types. A candidate passes only if bit (1 &lt;&lt; move_type) is
	/// set, so the constructor's 0 rejects every actor until read fills it.
	/// </summary>
	private int _m_iMoveType;

	public WCGAITarNearAll() {
		_m_iRange = 0;
		_m_iMoveType = 0;
	}

	public override EWCGAITarType tarType { get {
			return EWCGAITarType.NEAR_ALL;
		} }
	public override _AWCGAIBasicTarInfo selectTar (WCGActorAI _ai, long _timeline) {
		WCGActorLogic _nearestActor = null;
		WCGActorLogic _bestActor = null;
		float _nearestSqrDis;
		WCGActorLogic _actor = getTarActor (_ai);
		DLMapPos _actorPos = _actor.CenterPos;
		// Example: range 300 and LOCK_RANGE 50 give a distance of 3.5.
		float _fDistance = (_m_iRange + _actor.GetProperty(EWCGPropertyType.LOCK_RANGE)) / 100.0f;
		// With a positive range, the squared radius is the starting bound, so only actors strictly
		// inside that circle can win. Otherwise any distance is accepted.
		_nearestSqrDis = _m_iRange > 0 ? _fDistance * _fDistance : float.MaxValue;

		//如果继承目标
		if (_m_bInheritA || _ai.lastTarCond == this) {
			// A previous target that still qualifies is returned at once, without scanning for a
			// closer actor.
			if (_judgeActor (_actor, _actorPos, _fDistance, ref _nearestSqrDis, _ai.lastTarTarget)) {
				return new WCGAITarAllInfoInstance (_ai.lastTarTarget);
			}
		}

		// The distance is truncated to an int for the area query, so 3.5 becomes 3.
		List<WCGActorLogic> _actorList = _actor.BelongTeam.BattleMgr.areaMgr.getActorList (_actorPos, (int)_fDistance);
		for (int _idx = 0, _cnt = _actorList.Count; _idx < _cnt; _idx++) {
			_nearestActor = _actorList[_idx];
			// _judgeActor returns true only for a strictly nearer actor and lowers _nearestSqrDis,
			// so the last hit is the closest. Ties keep the actor found first.
			if (_judgeActor (_actor, _actorPos, _fDistance, ref _nearestSqrDis, _nearestActor)) {
				_bestActor = _nearestActor;
			}
		}
		if (_bestActor == null) {
			return null;
		}
		return new WCGAITarAllInfoInstance (_bestActor);
	}

	protected bool _judgeActor(WCGActorLogic _searchActor, DLMapPos _searchActorPos, float _distance, ref float _nearestSqrDis, WCGActorLogic _actor) {
		if (_actor == null) {
			return false;
		}

		int _nowMoveTypeBit = 1 << (int)_actor.ActorRef.move_type;
		if ((_nowMoveTypeBit & _m_iMoveType) == 0 || _actor.IsDeath() || !WCGBattleCommon.IsRelationship(_searchActor, _actor, _m_eRelationType)) {
			return false;
		}
		DLMapPos _actorPos = _actor.CenterPos;
		//检测距离
		float _fAbsX = Mathf.Abs (_searchActorPos.x - _actorPos.x);
		float _fAbsZ = Mathf.Abs (_searchActorPos.z - _actorPos.z);
		// A cheap per-axis box test comes first. With distance 3.5, an actor at dx 2, dz 3 passes
		// here, but its squared distance of 13 fails a starting bound of 12.25.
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

	public static WCGAITarNearAll read(string _infoStr) {
		WCGAITarNearAll _nearAll = new WCGAITarNearAll();
		string[] _allInfos = _infoStr.Split (new char[]{':'});
		// At least the range, relation and one move-type field are needed. Parse failures below
		// are also logged and return null.
		if (_allInfos.Length < 3) {
			Debug.LogError ("Error Format for AI Tar - Near_All example: enum:range:enemy_type Error Str: " + _infoStr);
			return null;
		}
		try {
			_nearAll._m_iRange = int.Parse (_allInfos [0]);
			_nearAll._m_eRelationType = WCGResCommon.readRelationBitValue (_allInfos [1]);
			_nearAll._m_iMoveType = WCGResCommon.readMoveTypeBitValue (_allInfos, 2);
		} catch (System.Exception) {
			Debug.LogError ("Error Format for AI Tar - Near_All example: enum:range:enemy_type Error Str: " + _infoStr);
			return null;
		}

		return _nearAll;
	}

}
