/*
 * Removes specific buffs, chosen by id, from a living effect target.
 */
using UnityEngine;

public class DelBuffEffectDealer : EffectDealer
{
    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.DEL_BUF;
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

        WCGEffectDelBuff effectInfo = _effectInfo as WCGEffectDelBuff;

        long id = 0;
        // Ids are removed one at a time in list order, each at the same timeline, and an empty
        // list removes nothing.
        for (int i = 0; i < effectInfo.BuffIdList.Count; i++)
        {
            id = effectInfo.BuffIdList[i];
            // The call is made for every listed id, whether or not the target currently holds that
            // buff.
            effectTarget.BuffMgr.removeBuffByID(id, _timeline);
        }
    }
}
