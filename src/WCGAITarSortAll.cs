/*
 * Chooses one target around the AI's actor by filtering candidates and ordering them with a
 * configurable sort condition. It returns the first as a WCGAITarAllInfoInstance. It matches
 * SORT_TAR except that CannotSelect is not checked. read parses the range, sort condition,
 * relation and move-type mask. selectTar tries the previous target, strips failing actors from the
 * area list in place, sorts the rest with the sort manager's comparison, and takes element 0.
 */
using UnityEngine;
using System.Collections.Generic;


public class WCGAITarSortAll : _AWCGBasicAITar {
	private int _m_iRange;
	private EWCGSortCondition _m_eSortCondition;
	private int _m_eRelationType;
	private int _m_iMoveType;

	public WCGAITarSortAll() {}

	public override EWCGAITarType tarType { get {
			return EWCGAITarType.SORT_ALL;
		} }
	public override _AWCGAIBasicTarInfo selectTar (WCGActorAI _ai, long _timeline) {
		WCGActorLogic _actor = getTarActor (_ai);
		DLMapPos _actorPos = _actor.CenterPos;
		// Example: range 200 and LOCK_RANGE 50 give 2.5. The area query truncates this to 2.
		float _fDistance = (_m_iRange + _actor.GetProperty(EWCGPropertyType.LOCK_RANGE)) / 100.0f;

		//如果继承目标
		if (_m_bInheritA || _ai.lastTarCond == this) {
			// An inherited target is returned without sorting when it still passes every filter.
			if (_judgeActor (_actor, _actorPos, _fDistance, _ai.lastTarTarget)) {
				return new WCGAITarAllInfoInstance (_ai.lastTarTarget);
			}
		}

		List<WCGActorLogic> _actorList = _actor.BelongTeam.BattleMgr.areaMgr.getActorList (_actorPos, (int)_fDistance);
		WCGActorLogic _nearestActor = null;
		// remove unmatched actor
		for (int _idx = 0; _idx < _actorList.Count;) {
			_nearestActor = _actorList[_idx];
			if (!_judgeActor (_actor, _actorPos, _fDistance, _nearestActor)) {
				// RemoveAt shifts later actors down, so the index only moves past kept actors. The
				// list from getActorList is changed directly.
				_actorList.RemoveAt (_idx);
			} else {
				_idx++;
			}
		}

		// If no actor is left there is no target, and sorting is skipped.
		if (_actorList.Count == 0) {
			return null;
		}

		// The comparison is built from the sort condition and the searcher's position. The first
		// actor after the ascending sort is chosen.
		WCGCommon.sortAscList<WCGActorLogic> (_actorList, WCGSingleton<WCGSortConditionDealMgr>.instance.GetComparison(_m_eSortCondition, _actorPos), 1);
		return new WCGAITarAllInfoInstance(_actorList[0]);
	}

	private bool _judgeActor(WCGActorLogic _searchActor, DLMapPos _searchActorPos, float _distance, WCGActorLogic _actor) {
		if (_actor == null) {
			return false;
		}

		int _nowMoveTypeBit = 1 << (int)_actor.ActorRef.move_type;
		// Unselectable actors are not filtered here, only dead ones, wrong move types and wrong
		// relations.
		if (_actor.IsDeath() || (_nowMoveTypeBit & _m_iMoveType) == 0 || !WCGBattleCommon.IsRelationship(_searchActor, _actor, _m_eRelationType)) {
			return false;
		}

		// A non-positive distance disables the distance check entirely.
		if (_distance <= 0) {
			return true;
		}

		DLMapPos _actorPos = _actor.CenterPos;
		//检测距离
		float _fAbsX = Mathf.Abs (_searchActorPos.x - _actorPos.x);
		float _fAbsZ = Mathf.Abs (_searchActorPos.z - _actorPos.z);
		if (_fAbsX > _distance || _fAbsZ > _distance) {
			return false;
		}
		float _fSqrDis = _fAbsX * _fAbsX + _fAbsZ * _fAbsZ;

		// The check is inclusive. With distance 2.5, dx 1.5 and dz 2 give 6.25, which passes.
		return _fSqrDis <= _distance * _distance;
	}

	public static WCGAITarSortAll read(string _infoStr) {
		WCGAITarSortAll _sortActor = new WCGAITarSortAll();
		string[] _allInfos = _infoStr.Split (new char[]{':'});
		try {
			_sortActor._m_iRange = int.Parse (_allInfos [0]);
			// Fields are range:sortCondition:relation:moveTypes. The sort name is matched
			// case-insensitively, and any parse error returns null.
			_sortActor._m_eSortCondition = (EWCGSortCondition)System.Enum.Parse(typeof(EWCGSortCondition), _allInfos [1], true);
			_sortActor._m_eRelationType = WCGResCommon.readRelationBitValue (_allInfos [2]);
			_sortActor._m_iMoveType = WCGResCommon.readMoveTypeBitValue (_allInfos, 3);
		} catch (System.Exception) {
			Debug.LogError ("Error Format for AI Tar - SORT_ALL Error Str: " + _infoStr);
			return null;
		}

		return _sortActor;
	}

}
