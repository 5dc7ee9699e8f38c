/*
 * Tracks the local player's view position and scale so they can be shared with teammates.
 * viewPosChg and viewScaleChg record new values and mark them changed. checkViewState then sends
 * one sync request with the latest values and clears the mark, so several changes between checks
 * become a single message. Teammates' view changes are forwarded to the battle minimap when it
 * exists.
 */
using UnityEngine;
using GarvaFen;

public class WCGBattleTeamMatesPerspectiveMgr
{
    public WCGBattleTeamMatesPerspectiveMgr()
    {}
    
    public static WCGBattleTeamMatesPerspectiveMgr instance
    {
        get
        {
            if ( null == _g_instance )
            {
                _g_instance = new WCGBattleTeamMatesPerspectiveMgr();
            }
            return _g_instance;
        }
    }

    public Vector2 CurVec
    {
        get { return _m_vCurVec; }
    }
    public bool PosChg
    {
        get { return _m_bViewChg; }
    }

    public void teamMateViewChg( int _groupID , int _centerX , int _centerY , float _scale )
    {
        if ( WCGGGUIWndBattle.instance.miniMap != null )
        {
            WCGGGUIWndBattle.instance.miniMap.onTeamMateViewChg( _groupID, _centerX, _centerY, _scale );
        }
    }

    public void viewPosChg( Vector2 _vec )
    {
        _m_bViewChg = true;
        _m_vCurVec = _vec;
    }

    public void viewScaleChg( float _scale )
    {
        _m_bViewChg = true;
        _m_fScale = _scale;
    }

    public void checkViewState()
    {
        // Nothing is sent when there was no change, or when the own camp's group list holds
        // exactly one group.
        if ( !_m_bViewChg || 1 == _AWCGGStageBattle.instance.BattleMgr.SelfTeam.campInfo.campObj.group_list.Count )
        {
            return;
        }

        // The position is truncated to int, so (12.7, 3.9) is sent as 12 and 3.
        WCGGSClientListener.sendMsgByLog( WCGGSWriter_010_BattleOp.make_010_038_ReqSyncView( _AWCGGStageBattle.instance.BattleMgr.SelfTeam.GroupObj.id, (int)_m_vCurVec.x, (int)_m_vCurVec.y, _m_fScale) );

        _m_bViewChg = false;
    }



    float _m_fScale = 1;
    bool _m_bViewChg = false;
    Vector2 _m_vCurVec = Vector2.zero;
    static WCGBattleTeamMatesPerspectiveMgr _g_instance = new WCGBattleTeamMatesPerspectiveMgr();
}
