/*
 * Battle AI trigger of type CHG_SP_ACTOR_V that names a specific actor. read expects
 * actorId:index:value with an optional fourth variable-group part, and logs an error and returns
 * null when the string is too short or cannot be parsed.
 */
using System;
using UnityEngine;

public class WCGAITriggerChgSpActorValue : _AWCGBasicAITrigger
{
    public long actorId
    {
        get
        {
            return _m_lActorId;
        }
    }

    public int Index
    {
        get
        {
            return _m_iIndex;
        }
    }

    public int Value
    {
        get
        {
            return _m_iValue;
        }
    }

    public WCGVariableGroupObj ValueVariable
    {
        get
        {
            return _m_sValueVariable;
        }
    }

    public override EWCGAITriggerType triggerType
    {
        get
        {
            return EWCGAITriggerType.CHG_SP_ACTOR_V;
        }
    }

    public static WCGAITriggerChgSpActorValue read(string _infoStr)
    {
        WCGAITriggerChgSpActorValue _retObj = new WCGAITriggerChgSpActorValue();

        string[] infoGroup = _infoStr.Split(new char[] { ':' });
        if (infoGroup.Length < 3)
        {
            Debug.LogError("ai CHG_SP_ACTOR_V配置错误 正确配置: 枚举:下标索引:值");
            return null;
        }

        try
        {
            // For "100001:3:5", actorId is 100001 parsed as a long, Index is 3 and Value is 5. Ids
            // beyond the int range still fit in actorId.
            _retObj._m_lActorId = long.Parse(infoGroup[0]);
            _retObj._m_iIndex = int.Parse(infoGroup[1]);
            _retObj._m_iValue = int.Parse(infoGroup[2]);

            // Only the fourth part is read as a variable group; any parts after it are ignored.
            if (infoGroup.Length > 3)
            {
                _retObj._m_sValueVariable = WCGVariableGroupObj.readVariableGroup(infoGroup[3], "AI Trigger　Chg　Index高级公式错误：　");
            }

            return _retObj;
        }
        catch (Exception)
        {
            // Exceptions from any of the parses land here, so the partly filled object is
            // discarded and null is returned.
            Debug.LogError("ai CHG_SP_ACTOR_V配置错误 正确配置: 枚举:下标索引:值");
            return null;
        }

    }

    private long _m_lActorId;
    private int _m_iIndex;
    private int _m_iValue;
    private WCGVariableGroupObj _m_sValueVariable;
}
