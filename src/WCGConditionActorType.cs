/*
 * Parses one or more actor type names into a single bit mask. Each listed type sets the bit at its
 * enum value.
 */
using System;
using UnityEngine;

/// <summary>
/// 演员类型限制.
/// </summary>
public class WCGConditionActorType : _AWCGBasicSingleCondition
{
    private int _m_lActorType;

    public WCGConditionActorType()
    {
    }

    public int ActorType
    {
        get { return _m_lActorType; }
    }

    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.ACT_TYPE; }
    }

    public static WCGConditionActorType readCond(string _str)
    {
        WCGConditionActorType cond = new WCGConditionActorType();
        string[] infoArray = _str.Split(':');

        try
        {
            for (int i = 0; i < infoArray.Length; i++)
            {
                EWCGActorType target = (EWCGActorType)Enum.Parse(typeof(EWCGActorType), infoArray[i], true);
                // Example: types with enum values 1 and 3 give 2 | 8 = 10. Repeating a type sets
                // the same bit again, so the mask does not change.
                cond._m_lActorType |= 1 << (int)target;
            }

            return cond;
        }
        catch (Exception e)
        {
            Debug.LogError("条件配置错误 - actor_type example: enum:target:actor_type... Error Str: " + _str + ";" + e.Message);
            return null;
        }
    }
}
