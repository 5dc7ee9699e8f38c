/*
 * Base class for AI actions. dealAction runs the subclass's _dealAction and, after a successful
 * action that needs it, registers a temporary show point at the acting actor's position. The
 * static readAIAction overloads turn a "type:rest" string into a concrete action. They parse the
 * type name and pass the rest to that type's read method.
 */
using UnityEngine;

public abstract class _AWCGBasicAIAction {

	public abstract EWCGAIActionType actionType { get; }
	/// <summary>
	/// When true, a successful action may add a show point for the acting actor, as described in
	/// dealAction.
	/// </summary>
	public abstract bool needShowEnemyView { get; }

	protected abstract EWCGAIActionRes _dealAction (_AWCGAIBasicTarInfo _tarInfo, WCGActorAI _ai, long _timeline);
	public EWCGAIActionRes dealAction(_AWCGAIBasicTarInfo _tarInfo, WCGActorAI _ai, long _timeline) {
		EWCGAIActionRes _res = _dealAction (_tarInfo, _ai, _timeline);
		// Unsuccessful results, and actions without enemy view, are returned unchanged.
		if (_res != EWCGAIActionRes.DONE_SUC || !needShowEnemyView) {
			return _res;
		}
		WCGActorLogic _tarActor = _tarInfo.tarInstance;
		// No point is added when there is no target, or the target is a mineral or corpse. It is
		// also skipped when the target's team is not self, ally or friend of the local SelfTeam,
		// or when the acting actor's team is not its enemy.
		if (_tarActor == null
			|| _tarActor.ActorRef.actor_unit_type == EWCGActorUnitType.MINERAL
			|| _tarActor.ActorRef.actor_unit_type == EWCGActorUnitType.CORPSE
			|| !WCGBattleCommon.IsRelationship(_tarActor.BelongTeam, _AWCGGStageBattle.instance.BattleMgr.SelfTeam
				, WCGResCommon.WCG_C_RELATION_SELF_ALLY_FRIEND)
			|| !WCGBattleCommon.IsRelationship(_ai.actor.BelongTeam, _AWCGGStageBattle.instance.BattleMgr.SelfTeam, WCGResCommon.WCG_C_RELATION_ENEMY)) {
			return _res;
		}
		// The point uses the acting actor's center and move type, tagged with the timeline.
		_AWCGGStageBattle.instance.BattleMgr.addNeedTmpShowPoint(_ai.actor.CenterPos, _ai.actor.ActorRef.move_type, _timeline);

		return EWCGAIActionRes.DONE_SUC;
	}

	public static _AWCGBasicAIAction readAIAction(string _infoStr) {
		int _splitPos = _infoStr.IndexOf(':');
		// No colon, or a colon at index 0 that leaves an empty type name, yields null.
		if (_splitPos <= 0) {
			return null;
		}
		string _actionTypeStr = _infoStr.Substring (0, _splitPos);
		// Parsing is case-insensitive. An unknown name throws and is not caught here.
		EWCGAIActionType _eActionType = (EWCGAIActionType) System.Enum.Parse (typeof(EWCGAIActionType), _actionTypeStr, true);
		// For example, "skill:abc" gives type SKILL and the text "abc".
		string _readInfoStr = _infoStr.Substring (_splitPos + 1);
		return readAIAction (_eActionType, _readInfoStr);
	}

	public static _AWCGBasicAIAction readAIAction(EWCGAIActionType _actionType, string _infoStr) {
		if (_actionType == EWCGAIActionType.SPECIAL) {
			return WCGAIActionSpecial.read (_infoStr);
		}
		if (_actionType == EWCGAIActionType.SKILL) {
			return WCGAIActionSkill.read (_infoStr);
		}
		if (_actionType == EWCGAIActionType.SKILL_IDX) {
			return WCGAIActionIndexSkill.read (_infoStr);
		}
		if (_actionType == EWCGAIActionType.SKILL_CD) {
			return WCGAIActionSkillCD.read (_infoStr);
		}
		if (_actionType == EWCGAIActionType.SKILL_CD_IDX) {
			return WCGAIActionSkillCDIndex.read (_infoStr);
		}
		if (_actionType == EWCGAIActionType.MOV_IDX) {
			return WCGAIActionMoveIdxPoint.read (_infoStr);
		}
		if (_actionType == EWCGAIActionType.EFFECT) {
			return WCGAIActionEffect.read (_infoStr);
		}
		if (_actionType == EWCGAIActionType.EFFECT_ID) {
			return WCGAIActionEffectID.read (_infoStr);
		}
		if (_actionType == EWCGAIActionType.PRINT) {
			return WCGAIActionPrint.read (_infoStr);
		}
		// Types without a branch here yield null.
		return null;
	}

}
