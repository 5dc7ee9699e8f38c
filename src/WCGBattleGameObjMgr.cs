/*
 * Distance-culls registered transforms, so each one is active only while its plane distance to a
 * center point stays within a maximum. regGameObj sorts a new transform into the enabled or
 * disabled list at once, using the center from the latest check call, or zero before the first
 * one. check stores a new center and moves transforms between the two lists. discard forgets all
 * transforms without changing their active state.
 */
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;

public class WCGBattleGameObjMgr
{
    public WCGBattleGameObjMgr()
    {}

    public void setMaxDis( float _dis )
    {
        // The limit is kept squared so that distance tests need no square root; 30 becomes 900.
        _m_fMaxSqrDis = _dis * _dis;
    }

    public void regGameObj(Transform _go)
    {
        if ( null == _go || null == _go.gameObject )
        {
            return;
        }

        bool enable = _checkGoDis( _go, _m_vCenterPos, _m_fMaxSqrDis );

        _go.gameObject.SetActive( enable );

        if ( enable )
        {
            _m_lEnableGo.Add( _go );
        }
        else
        {
            _m_lDisableGo.Add( _go );
        }
    }

    public void check( Vector3 _newCenter )
    {
        _m_vCenterPos = _newCenter;
        _m_lTmpGo.Clear();

        bool enable = false;
        Transform tmp = null;

        // The index only advances when the item stays, because RemoveAt shifts the later items
        // down. Destroyed transforms are dropped from the list.
        for ( int i = 0; i < _m_lEnableGo.Count; )
        {
            tmp = _m_lEnableGo[i];
            if ( null == tmp || null == tmp.gameObject )
            {
                _m_lEnableGo.RemoveAt( i );
                continue;
            }

            enable = _checkGoDis( tmp, _m_vCenterPos, _m_fMaxSqrDis );

            if ( !enable )
            {
                tmp.gameObject.SetActive( false );
                // Newly hidden items wait in the temporary list so the second loop does not test
                // them again in the same pass.
                _m_lTmpGo.Add( tmp );
                _m_lEnableGo.RemoveAt( i );
            }
            else
            {
                i++;
            }
        }

        for ( int i = 0; i < _m_lDisableGo.Count; )
        {
            tmp = _m_lDisableGo[i];
            if ( null == tmp || null == tmp.gameObject )
            {
                _m_lDisableGo.RemoveAt( i );
                continue;
            }

            enable = _checkGoDis( tmp, _m_vCenterPos, _m_fMaxSqrDis );

            if ( enable )
            {
                tmp.gameObject.SetActive( true );
                _m_lDisableGo.RemoveAt( i );
                _m_lEnableGo.Add( tmp );
            }
            else
            {
                i++;
            }
        }

        _m_lDisableGo.AddRange( _m_lTmpGo );
        _m_lTmpGo.Clear();
    }

    public void discard()
    {
        _m_lEnableGo.Clear();
        _m_lDisableGo.Clear();
        _m_lTmpGo.Clear();
    }


    protected bool _checkGoDis( Transform _go, Vector3 _centerPos, float _maxSqrDis )
    {
        if ( null == _go )
        {
            return false;
        }

        float dis = WCGCommon.SqrPlaneDistance( _go.position, _centerPos );
        // A distance exactly equal to the maximum still counts as inside.
        if ( dis > _maxSqrDis )
        {
            return false;
        }
        return true;
    }

    List<Transform> _m_lEnableGo = new List<Transform>();
    List<Transform> _m_lDisableGo = new List<Transform>();
    List<Transform> _m_lTmpGo = new List<Transform>();
    float _m_fMaxSqrDis = 30*30;
    Vector3 _m_vCenterPos = Vector3.zero;
}
