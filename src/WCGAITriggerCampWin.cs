/*
 * Holds a camp-win AI trigger with one camp id, which read takes by applying int.Parse to the
 * whole string. Any parse failure, including null input, is logged and returns null.
 */
using System;
using UnityEngine;

public class WCGAITriggerCampWin : _AWCGBasicAITrigger
{
    private int _m_iCampId;

    public WCGAITriggerCampWin()
    {}

    public int CampID
    {
        get{
            return _m_iCampId;
        }
    }

    public override EWCGAITriggerType triggerType{
        get{
            return EWCGAITriggerType.CAMP_WIN;
        }
    }

    public static WCGAITriggerCampWin read(string _infoStr)
    {
        WCGAITriggerCampWin _tempResult = new WCGAITriggerCampWin();

        try{
            _tempResult._m_iCampId = int.Parse(_infoStr);
            return _tempResult;
        } catch (Exception e){
            Debug.LogError("ai camp_win配置错误 正确配置:阵营id");
            return null;
        }
    }
}
