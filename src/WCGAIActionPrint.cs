/*
 * Defines a debug AI action that logs its configured text as a warning, tagged with the actor's
 * ref id and Sid, and reports DONE_SUC. _dealAction never looks at the target, and read stores the
 * config string verbatim.
 */
using UnityEngine;

public class WCGAIActionPrint : _AWCGBasicAIAction
{
    private string _m_sText;

    protected WCGAIActionPrint()
    {
        _m_sText = string.Empty;
    }

    public override EWCGAIActionType actionType
    {
        // Reports SPECIAL, the same type WCGAIActionSpecial returns.
        get { return EWCGAIActionType.SPECIAL; }
    }

    public override bool needShowEnemyView
    {
        get { return false; }
    }

    protected override EWCGAIActionRes _dealAction(_AWCGAIBasicTarInfo _tarInfo, WCGActorAI _ai, long _timeline)
    {
        Debug.LogWarning("Actor: " + _ai.actor.ActorRef.id + " Sid: " + _ai.actor.Sid + " Print AI Str: " + _m_sText);
        return EWCGAIActionRes.DONE_SUC;
    }

    public static WCGAIActionPrint read(string _infoStr)
    {
        WCGAIActionPrint action = new WCGAIActionPrint();
        action._m_sText = _infoStr;
        return action;
    }
}
