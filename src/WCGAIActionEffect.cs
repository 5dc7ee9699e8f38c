/*
 * Defines an AI action that applies a list of effects, parsed from a config string by read, to the
 * current target once the target passes its enable check. It finishes in a single call, returning
 * DONE_SUC, or FAIL when the target is missing or not enabled for this AI.
 */
using UnityEngine;
using System.Collections.Generic;

public class WCGAIActionEffect : _AWCGBasicAIAction
{
    private List<WCGEffectSerializeInfo> _m_lEffectList;


    public WCGAIActionEffect()
    {
    }

    public override EWCGAIActionType actionType
    {
        get { return EWCGAIActionType.EFFECT; }
    }

    public override bool needShowEnemyView
    {
        get { return false; }
    }

    protected override EWCGAIActionRes _dealAction(_AWCGAIBasicTarInfo _tarInfo, WCGActorAI _ai, long _timeline)
    {
        if (_tarInfo == null || !_tarInfo.enable(_ai))
        {
            return EWCGAIActionRes.FAIL;
        }

        // The AI's actor is the source and the target instance is the receiver; the three flags
        // and the null argument are fixed values for this action.
        WCGSingleton<WCGEffectDealerMgr>.instance.DealEffect(_ai.actor, _tarInfo.tarInstance, _m_lEffectList
                                                     , false, false, true, null, _timeline);


        return EWCGAIActionRes.DONE_SUC;
    }

    public static WCGAIActionEffect read(string _infoStr)
    {
        WCGAIActionEffect action = new WCGAIActionEffect();
        action._m_lEffectList = WCGEffectSerializeInfo.readEffectList(_infoStr);

        return action;
    }
}
