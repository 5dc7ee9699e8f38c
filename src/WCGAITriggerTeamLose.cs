/*
 * Holds a TEAM_LOSE trigger with one team id, read by applying int.Parse to the whole string. Any
 * failure, such as "1:2", empty input or null, is logged and returns null.
 */
using System;
using UnityEngine;

public class WCGAITriggerTeamLose : _AWCGBasicAITrigger
{
	private int _m_iTeamId;

	public WCGAITriggerTeamLose()
    {}

	public int TeamID
	{
        get{
            return _m_iTeamId;
        }
	}

	public override EWCGAITriggerType triggerType{
        get{
            return EWCGAITriggerType.TEAM_LOSE;
        }
    }

    public static WCGAITriggerTeamLose read(string _infoStr)
    {
        WCGAITriggerTeamLose _tempResult = new WCGAITriggerTeamLose();

        try{
	        _tempResult._m_iTeamId = int.Parse(_infoStr);
	        return _tempResult;
        } catch (Exception e){
	        Debug.LogError("ai team_lose配置错误,正确配置:teamId");
	        return null;
        }
    }
}
