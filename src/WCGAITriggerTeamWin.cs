/*
 * Holds a TEAM_WIN trigger with one team id, and read applies int.Parse to the entire string. On
 * any exception it logs an error and returns null, so "3" gives TeamID 3 while "x" gives null.
 */
using System;
using UnityEngine;

public class WCGAITriggerTeamWin : _AWCGBasicAITrigger
{
    private int _m_iTeamId;

    public WCGAITriggerTeamWin()
    {}

    public int TeamID
    {
        get{
            return _m_iTeamId;
        }
    }

    public override EWCGAITriggerType triggerType{
        get{
            return EWCGAITriggerType.TEAM_WIN;
        }
    }

    public static WCGAITriggerTeamWin read(string _infoStr)
    {
        WCGAITriggerTeamWin _tempResult = new WCGAITriggerTeamWin();

        try{
            _tempResult._m_iTeamId = int.Parse(_infoStr);
            return _tempResult;
        } catch (Exception e){
            Debug.LogError("ai team_win配置错误,正确配置:teamId");
            return null;
        }
    }
}
