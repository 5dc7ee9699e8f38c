/*
 * Reads an integer operation id and an EWCGOperationType from "operationid:operation_type" for the
 * ACTOR_OPERATION_FEASIBILITY single condition. Failures are logged, and the reader returns null.
 */
using System;
using UnityEngine;

public class WCGConditionActorOperationFeasibility : _AWCGBasicSingleCondition
{
    private int _m_lOperationID;
    private EWCGOperationType _m_eOperationType;

    public WCGConditionActorOperationFeasibility()
    {
    }

    public int OperationID
    {
        get { return _m_lOperationID; }
    }

    public EWCGOperationType OperationType
    {
        get { return _m_eOperationType; }
    }

    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.ACTOR_OPERATION_FEASIBILITY; }
    }

    public static WCGConditionActorOperationFeasibility readCond(string _infoStr)
    {
        WCGConditionActorOperationFeasibility cond = new WCGConditionActorOperationFeasibility();
        // The split is limited to two parts, so everything after the first colon is treated as the
        // enum name.
        string[] infoArray = _infoStr.Split(new char[] { ':' }, 2);

        try
        {
            cond._m_lOperationID = int.Parse(infoArray[0]);
            // With no colon, infoArray has one element and infoArray[1] throws, which the catch
            // turns into null. The enum name is matched case-insensitively.
            cond._m_eOperationType = (EWCGOperationType)Enum.Parse(typeof(EWCGOperationType), infoArray[1], true);
            return cond;
        }
        catch (Exception)
        {
            Debug.LogError("条件配置错误 - ActorOperationFeasibility example: enum:operationid:operation_type" + _infoStr);
            return null;
        }
    }
}
