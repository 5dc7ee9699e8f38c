/*
 * Removes whole buff groups from a living effect target, one configured group id at a time.
 */
using UnityEngine;

public class DelGroupBuffEffectDealer : EffectDealer
{
    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.DEL_G_BUF;
        }
    }
    public override void DealEffect
    (
        WCGBattleMgr _battleMgr, WCGActorLogic _caster,
        WCGActorLogic _target, WCGActorLogic effectTarget, _AWCGEffectInfo _effectInfo,
        bool _crit, bool _dodge,
        bool _statistics, WCGEffectVariableInfo _variableInfo, long _timeline
    )
    {
        if (effectTarget.IsDeath())
            return;

        WCGEffectDelGroupBuff effectInfo = _effectInfo as WCGEffectDelGroupBuff;

        long id = 0;
        // Each group id in the list is handled in order at the same timeline, and an empty list
        // leaves the buffs untouched.
        for (int i = 0; i < effectInfo.BuffGroupIdList.Count; i++)
        {
            id = effectInfo.BuffGroupIdList[i];
            // Removal is by group id, so every buff the manager files under that group is targeted
            // by the one call.
            effectTarget.BuffMgr.removeBuffByGroupId(id, _timeline);
        }
    }
}
