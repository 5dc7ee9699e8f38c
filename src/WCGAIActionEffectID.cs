/*
 * Defines an AI action that applies effects listed by numeric id, handing the whole target info
 * and the id list to EffectCommand.directDealEffectList in one call. read builds the id list from
 * a colon-separated config string.
 */
using UnityEngine;
using System.Collections.Generic;

public class WCGAIActionEffectID : _AWCGBasicAIAction
{
    private List<long> _m_lEffectList;


    public WCGAIActionEffectID()
    {
    }

    public override EWCGAIActionType actionType
    {
        get { return EWCGAIActionType.EFFECT_ID; }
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

        EffectCommand.directDealEffectList(_ai.actor, _tarInfo, _m_lEffectList, _timeline);
        return EWCGAIActionRes.DONE_SUC;
    }

    public static WCGAIActionEffectID read(string _infoStr)
    {
        WCGAIActionEffectID action = new WCGAIActionEffectID();
        // Each colon-separated field becomes one id, so "101:205" yields ids 101 and 205; a
        // non-numeric field makes long.Parse throw out of read.
        string[] actionInfo = _infoStr.Split(':');
        action._m_lEffectList = new List<long>();

        for (int i = 0; i < actionInfo.Length; ++i)
        {
            action._m_lEffectList.Add(long.Parse(actionInfo[i]));
        }

        return action;
    }
}
