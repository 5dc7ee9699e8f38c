/*
 * Holds the actor id, operation id and optional condition group that a PERFORM_OPERATION tutorial
 * effect needs, parsed once by readVariable from a colon-separated string and then read through
 * getters.
 */
using UnityEngine;

public class WCGTutorialEffectPerformOperation : _AWCGTutorialEffectInfo
{
    private long _m_lActorId;
    public long ActorID { get { return _m_lActorId; } }

    private long _m_lOperationID;
    public long OperationID { get { return _m_lOperationID; } }

    private WCGSingleConditionGroupObj _m_oSingleCondition;
    public WCGSingleConditionGroupObj SingleCondition { get { return _m_oSingleCondition; } }
    
    protected WCGTutorialEffectPerformOperation() { }

    public override EWCGTutorialEffectType effectType
    {
        get { return EWCGTutorialEffectType.PERFORM_OPERATION; }
    }

    public static WCGTutorialEffectPerformOperation readVariable(string _str)
    {
        string[] aIds = _str.Split(new char[] { ':' }, 3);
        // With fewer than two fields, e.g. "5", the error is logged and the caller gets null.
        if (aIds.Length < 2)
        {
            Debug.LogError("教程窗口PerformOperation配置错误 - TutorialPerformOperation example: enum:ActorID:operationid:singleConditionObjStr Error Str: " + _str);
            return null;
        }

        WCGTutorialEffectPerformOperation info = new WCGTutorialEffectPerformOperation();
        info._m_lActorId = long.Parse(aIds[0]);
        info._m_lOperationID = long.Parse(aIds[1]);
        // Only a third part fills SingleCondition; for "5:12" it stays null.
        if (aIds.Length > 2)
        {
            info._m_oSingleCondition = WCGSingleConditionGroupObj.readConditionGroupList(aIds[2], null);
        }

        return info;
    }
}
