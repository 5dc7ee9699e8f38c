/*
 * Parses an unlock-function condition using only the first ':' field as an EWCGLockFuncType name.
 * Any second field is ignored.
 */
using UnityEngine;

/// <summary>
/// 解锁某个玩法和功能
/// Example: UNLOCK_FUNC:LADDER:0
///  参数一： EWCGLockFuncType
///  参数二：这个可不填，因为奖杯综合里 参数二无法用到 0即可
/// </summary>
public class WCGTutorialConditionUnlockFunc : _AWCGBasicTutorialCondition
{
    private EWCGLockFuncType _m_eLockFuncType;

    public EWCGLockFuncType funcType { get { return _m_eLockFuncType; } }

    public override EWCGTutorialConditionType conditionType { get { return EWCGTutorialConditionType.UNLOCK_FUNC; } }

    public static WCGTutorialConditionUnlockFunc readCond(string _str)
    {
        WCGTutorialConditionUnlockFunc conditionUnlockFunc = new WCGTutorialConditionUnlockFunc();

        string[] strArr = _str.Split(':');

        // String.Split returns at least one element for any non-null string. Empty text passes
        // this check and then fails in Enum.Parse below, which returns null.
        if (strArr.Length < 1)
        {
            Debug.LogError("条件配置错误  example: EWCGTutorialConditionType: EWCGLockFuncType, Error Str: " + _str);
            return null;
        }

        try
        {
            // The name is matched case-insensitively. Example: "LADDER:0" uses "LADDER" and drops
            // "0".
            conditionUnlockFunc._m_eLockFuncType = (EWCGLockFuncType)System.Enum.Parse(typeof(EWCGLockFuncType), strArr[0], true);

            return conditionUnlockFunc;
        }
        catch (System.Exception)
        {
			Debug.LogError("条件配置错误 - example: EWCGTutorialConditionType: EWCGLockFuncType, Error Str: " + _str);
			return null;
        }
    }
}
