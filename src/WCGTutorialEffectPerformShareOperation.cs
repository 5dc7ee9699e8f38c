/*
 * Parses a colon-separated config string into the actor id, operation id and optional condition
 * group of the PERFORM_SHARD_OPERATION tutorial effect; instances come from readVariable, as the
 * constructor is protected.
 */
using UnityEngine;

public class WCGTutorialEffectPerformShareOperation : _AWCGTutorialEffectInfo
{
    private long _m_lActorId;
    public long ActorID { get { return _m_lActorId; } }

    private long _m_lOperationID;
    public long OperationID { get { return _m_lOperationID; } }

    private WCGSingleConditionGroupObj _m_oSingleCondition;
    public WCGSingleConditionGroupObj SingleCondition { get { return _m_oSingleCondition; } }
    
    protected WCGTutorialEffectPerformShareOperation() { }

    public override EWCGTutorialEffectType effectType
    {
        get { return EWCGTutorialEffectType.PERFORM_SHARD_OPERATION; }
    }

    public static WCGTutorialEffectPerformShareOperation readVariable(string _str)
    {
        // Splitting into at most three parts hands the whole tail, colons included, to
        // readConditionGroupList: "3:8:x:y" yields actor 3, operation 8 and condition text "x:y".
        string[] aIds = _str.Split(new char[] { ':' }, 3);
        if (aIds.Length < 2)
        {
            Debug.LogError("教程窗口PerformShareOperation配置错误 - TutorialPerformShareOperation example: enum:ActorID:operationid:singleConditionObjStr Error Str: " + _str);
            return null;
        }

        WCGTutorialEffectPerformShareOperation info = new WCGTutorialEffectPerformShareOperation();
        // Bad numbers throw from long.Parse uncaught.
        info._m_lActorId = long.Parse(aIds[0]);
        info._m_lOperationID = long.Parse(aIds[1]);
        if (aIds.Length > 2)
        {
            info._m_oSingleCondition = WCGSingleConditionGroupObj.readConditionGroupList(aIds[2], null);
        }

        return info;
    }
}
