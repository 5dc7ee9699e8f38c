/*
 * Parses an actor id and an optional trigger list for the SET_TRIGGER_WITH_ACTOR tutorial effect,
 * handing the trigger text to WCGAITriggerObj.readTriggerList.
 */
using UnityEngine;
using System.Collections.Generic;

public class WCGTutorialEffectSetTriggerWithActor : _AWCGTutorialEffectInfo
{
    private long _m_lActorId;
    public long ActorID { get { return _m_lActorId; } }

    private List<WCGAITriggerObj> _m_lTriggerObjList;
    public List<WCGAITriggerObj> TriggerObjList { get { return _m_lTriggerObjList; } }


    protected WCGTutorialEffectSetTriggerWithActor() { }

    public override EWCGTutorialEffectType effectType
    {
        get { return EWCGTutorialEffectType.SET_TRIGGER_WITH_ACTOR; }
    }

    public static WCGTutorialEffectSetTriggerWithActor readVariable(string _str)
    {
        // A limit of 2 splits only at the first colon, so "9:a:b" gives actor 9 and trigger text
        // "a:b", passed whole to the list parser.
        string[] aIds = _str.Split(new char[] { ':' },2);
        if (aIds.Length < 1)
        {
            Debug.LogError("教程窗口SetTriggerWithActor配置错误 - TutorialSetTriggerWithActor example: enum:ActorID:operationid:singleConditionObjStr Error Str: " + _str);
            return null;
        }

        WCGTutorialEffectSetTriggerWithActor info = new WCGTutorialEffectSetTriggerWithActor();
        // A non-numeric actor id throws from long.Parse.
        info._m_lActorId = long.Parse(aIds[0]);
        // Without a colon TriggerObjList stays null.
        if (aIds.Length > 1)
        {
            info._m_lTriggerObjList = WCGAITriggerObj.readTriggerList(aIds[1]);
        }

        return info;
    }
}
