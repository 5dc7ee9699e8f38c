/*
 * Holds an AI trigger naming one camp id, and the whole info string must be a single integer. read
 * logs an error and returns null whenever int.Parse rejects it: "2" gives CampID 2, while "2:1",
 * an empty string or null fails.
 */
using System;
using UnityEngine;

public class WCGAITriggerCampLose : _AWCGBasicAITrigger
{
    private int _m_iCampId;

    public WCGAITriggerCampLose()
    {}

    public int CampID
    {
        get{
            return _m_iCampId;
        }
    }

    /// <summary>
    /// Reports CAMP_LOSE, so callers that switch on triggerType can tell it apart from WCGAITriggerCampWin.
    /// </summary>
    public override EWCGAITriggerType triggerType{
        get{
            return EWCGAITriggerType.CAMP_LOSE;
        }
    }

    public static WCGAITriggerCampLose read(string _infoStr)
    {
        WCGAITriggerCampLose _tempResult = new WCGAITriggerCampLose();

        try{
            _tempResult._m_iCampId = int.Parse(_infoStr);
            return _tempResult;
        } catch (Exception e){
            Debug.LogError("ai camp_lose配置错误 正确配置:阵营id");
            return null;
        }
    }
}
