/*
 * Turns a tutorial config string into an actor id, an operation id and an optional condition group
 * for the MOVE_FOCUS_TO_SHARE_OPERATION_BAR effect; readVariable fills the private fields and the
 * getters only read them.
 */
using UnityEngine;

public class WCGTutorialEffectMoveFocusToShareOperationBar : _AWCGTutorialEffectInfo
{
    private long _m_lActorId;
    public long ActorID { get { return _m_lActorId; } }

    private long _m_lOperationID;
    public long OperationID { get { return _m_lOperationID; } }

    private WCGSingleConditionGroupObj _m_oSingleCondition;
    public WCGSingleConditionGroupObj SingleCondition { get { return _m_oSingleCondition; } }

    protected WCGTutorialEffectMoveFocusToShareOperationBar() { }

    public override EWCGTutorialEffectType effectType
    {
        get { return EWCGTutorialEffectType.MOVE_FOCUS_TO_SHARE_OPERATION_BAR; }
    }

    public static WCGTutorialEffectMoveFocusToShareOperationBar readVariable(string _str)
    {
        // A limit of 3 keeps every colon after the second inside the last part, so "5:12:a:b"
        // gives "5", "12" and "a:b" for the condition parser.
        string[] aIds = _str.Split(new char[] { ':' }, 3);
        if (aIds.Length < 2)
        {
            Debug.LogError("教程窗口MoveFocusToOperationBar配置错误 - TutorialMoveFocusToOperationBar example: enum:ActorID:operationid:singleConditionObjStr Error Str: " + _str);
            return null;
        }

        WCGTutorialEffectMoveFocusToShareOperationBar info = new WCGTutorialEffectMoveFocusToShareOperationBar();
        // Non-numeric ids make long.Parse throw, and this method does not catch it.
        info._m_lActorId = long.Parse(aIds[0]);
        info._m_lOperationID = long.Parse(aIds[1]);
        if (aIds.Length > 2)
        {
            info._m_oSingleCondition = WCGSingleConditionGroupObj.readConditionGroupList(aIds[2],null);
        }

        return info;
    }
}
