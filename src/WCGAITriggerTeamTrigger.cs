using System.Collections.Generic;
using UnityEngine;

public class WCGAITriggerTeamTrigger : _AWCGBasicAITrigger
{
    private List <WCGTeamTriggerObj> _m_ttTeamTriggerInfo;

    public WCGAITriggerTeamTrigger()
    {}

    public List <WCGTeamTriggerObj> teamTrigger{
        get{
            return _m_ttTeamTriggerInfo;
        }
    }

    public override EWCGAITriggerType triggerType{
        get{
            return EWCGAITriggerType.TEAM_TRIGGER;
        }
    }

    /// <summary>
    /// Parsing is delegated entirely to WCGTeamTriggerObj.readTriggerList. The list may be
    /// whatever that returns, including null. No error is logged here.
    /// </summary>
    public static WCGAITriggerTeamTrigger read(string _infoStr)
    {
        WCGAITriggerTeamTrigger _tempResult = new WCGAITriggerTeamTrigger();
        _tempResult._m_ttTeamTriggerInfo = WCGTeamTriggerObj.readTriggerList(_infoStr);
        return _tempResult;
    }
}
