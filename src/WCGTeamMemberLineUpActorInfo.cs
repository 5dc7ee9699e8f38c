/*
 * Holds one lineup actor: its config object, looked up from the actor id, and its level.
 */
using Common;

public class WCGTeamMemberLineUpActorInfo
{
    WCGActorRefObj _m_wActorRefObj;
    int _m_iLevel;

    public WCGTeamMemberLineUpActorInfo(Common_ActorInfo _info)
    {
        // Null info leaves ActorRefObj null and Level 0.
        if (_info == null)
        {
            return;
        }

        _m_wActorRefObj = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_info.getActorId());
        _m_iLevel = _info.getLvl();
    }

    public WCGActorRefObj ActorRefObj
    {
        get
        {
            return _m_wActorRefObj;
        }
    }
    public int Level
    {
        get
        {
            return _m_iLevel;
        }
    }
}
