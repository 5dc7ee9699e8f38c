/*
 * Tracks one map cell's occupancy and visibility. It stores the cell's height, a fog position
 * shifted by that height along the stage's forward direction, and one slot each for a ground
 * actor, a flying actor and a ground building. occupy chooses the slot holder by weight and leave
 * frees it. walkable, pointEnable, buildAble and the other checks combine these slots with height
 * thresholds held in static fields read from the core config. Full and half visibility are
 * reference counts, and when a count crosses its boundary the point refreshes at once or queues
 * itself with the battle manager. _refreshFieldOfView then updates actor visibility and the fog
 * cell.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class WCGPointInfo {
    private DLMapPos point;
    private DLMapPos fogPos;
    private short _m_fHeight;
    private WCGActorLogic moveActor;
    private WCGActorLogic flyActor;
    private WCGActorLogic buildingActor;
    private int _m_iSeeAbleCount;
    private int _m_iHalfSeeAbleCount;
    private bool _m_bIsCurRefreshing;
    private long _m_lShowTipTimeLine;
    private int _m_iShowTipIndex;
    private List<WCGArea> _m_lBelongAreaList;

    public WCGPointInfo( int _x, int _y, short _height ) {
        point = new DLMapPos( _x, _y );
        _m_fHeight = _height;
        // Shifts the cell against the forward direction by height/100 units of y, and needs
        // forward.y to be nonzero. Example: height 200, forward.y -0.5 and forward.x 0.5 give
        // 200/100/-0.5*0.5 = -2, so fog x = x + 2.
        fogPos = new DLMapPos( _x - _m_fHeight / 100.0f / _AWCGGStageBattle.instance.normalizeForward.y * _AWCGGStageBattle.instance.normalizeForward.x,
                    _y - _m_fHeight / 100.0f / _AWCGGStageBattle.instance.normalizeForward.y * _AWCGGStageBattle.instance.normalizeForward.z );
        moveActor = null;
        flyActor = null;
        buildingActor = null;
        _m_iSeeAbleCount = 0;
        _m_iHalfSeeAbleCount = 0;
        _m_bIsCurRefreshing = false;
        _m_lBelongAreaList = new List<WCGArea>();
    }

    /// <summary>
    /// Static thresholds are read once when the type is initialized; G_RefreshSetting must be
    /// called to pick up changed config values.
    /// </summary>
    private static WCGIntRange _g_REnableHeightRng = new WCGIntRange( -1000, 1000 );
    private static int _g_iViewAbleHeight = WCGSingleton<WCGRefCoreMgr>.instance.general.can_view_delta_height;
    private static int _g_iWalkableHeight = WCGSingleton<WCGRefCoreMgr>.instance.general.can_walk_delta_height;
    public static void G_RefreshSetting() {
      _g_REnableHeightRng = new WCGIntRange(-1000, 1000);
      _g_iViewAbleHeight = WCGSingleton<WCGRefCoreMgr>.instance.general.can_view_delta_height;
      _g_iWalkableHeight = WCGSingleton<WCGRefCoreMgr>.instance.general.can_walk_delta_height;
    }

    public short height {
        get { return _m_fHeight; }
    }

    public DLMapPos Pos {
        get { return point; }
    }

    public int seeAbleCount {
        get { return _m_iSeeAbleCount; }
    }

    public int halfSeeAbleCount {
        get { return _m_iHalfSeeAbleCount; }
    }

    public bool isCurRefreshing {
        get { return _m_bIsCurRefreshing; }
    }

    public List<WCGArea> belongAreaList {
        get { return _m_lBelongAreaList; }
    }

    public bool seeAble {
        get {
            if( _m_iHalfSeeAbleCount > 0 || _m_iSeeAbleCount > 0 ) {
                return true;
            }
            return false;
        }
    }

    public WCGActorLogic getActor( EWCGMoveType _moveType ) {
        // Any move type other than GROUND returns the flying slot.
        return _moveType == EWCGMoveType.GROUND ? moveActor : flyActor;
    }

    public void tmpShow( WCGBattleMapMgr _map, EWCGMoveType _moveType ) {
        _map.EnterPointView( point.x, point.z, 1, _moveType );
    }

    public void clearTmpShow( WCGBattleMapMgr _map, EWCGMoveType _moveType ) {
        _map.LeavePointView( point.x, point.z, 1, _moveType );
    }

    /// <summary>
    /// Checks the height difference first, then that no building is present, then the slot for the
    /// move type; any other move type passes.
    /// </summary>
    public bool buildAble( short _srcHeight, EWCGMoveType _moveType, bool _isGroundBuilding ) {
        if( Math.Abs( _m_fHeight - _srcHeight ) > _g_iWalkableHeight ) {
            return false;
        }

        if( buildingActor != null ) {
            return false;
        }
        
        if( _moveType == EWCGMoveType.FLY ) {
            if( flyActor == null ) {
                return true;
            }

            return false;
        }
        else if( _moveType == EWCGMoveType.GROUND ) {
            if( moveActor == null ) {
                return true;
            }

            return false;
        }
        return true;
    }


    /// <summary>
    /// Passes weight 0 with collisions ignored, so only the ground height difference can fail.
    /// </summary>
    public bool walkableIgnoreCollide( float _srcHeight, EWCGMoveType _moveType ) {
        return walkable( _srcHeight, 0, _moveType, true );
    }

    /// <summary>
    /// Differs from walkable on ground: it tests the cell height against the fixed -1000..1000
    /// range instead of the mover's height. A ground occupant of weight 0 blocks everyone, and a
    /// heavier occupant blocks only on its own center cell; e.g. an occupant of weight 5 centered
    /// here blocks weight 3 but not weight 5.
    /// </summary>
    public bool pointEnable( int _weight, EWCGMoveType _moveType, bool _ignoreCollide ) {
        if( _moveType == EWCGMoveType.FLY ) {
            if( flyActor == null || _ignoreCollide ) {
                return true;
            }

            if( flyActor.weight > _weight && point.equals( flyActor.CenterPos ) ) {
                return false;
            }
			return true;
        }
        else if( _moveType == EWCGMoveType.GROUND ) {
            if (_g_REnableHeightRng.inRange((int)height) == false)
                return false;
            if ( moveActor == null || _ignoreCollide ) {
                return true;
            }

            if ( moveActor.weight == 0 ) {
                return false;
            }

            if( moveActor.weight > _weight && point.equals( moveActor.CenterPos ) ) {
                return false;
            }

            return true;
        }
        return true;
    }

    /// <summary>
    /// Ground movers fail when the height gap exceeds the walkable threshold, then follow the same
    /// weight rules as pointEnable.
    /// </summary>
    public bool walkable( float _srcHeight, int _weight, EWCGMoveType _moveType, bool _ignoreCollide ) {
        if( _moveType == EWCGMoveType.FLY ) {
            if( flyActor == null || _ignoreCollide ) {
                return true;
            }

            if( flyActor.weight > _weight && point.equals( flyActor.CenterPos ) ) {
                return false;
            }
            return true;
        }
        else if( _moveType == EWCGMoveType.GROUND ) {
            if ( Math.Abs( _m_fHeight - _srcHeight ) > _g_iWalkableHeight ) {
                return false;
            }

            if ( moveActor == null || _ignoreCollide ) {
                return true;
            }

            if ( moveActor.weight == 0 ) {
                return false;
            }

            if ( moveActor.weight > _weight && point.equals( moveActor.CenterPos ) ) {
                return false;
            }

            return true;
        }
        return true;
    }


    public bool viewable( float _srcHeight, EWCGMoveType _moveType ) {
        if( _moveType == EWCGMoveType.FLY ) {
            return true;
        }

        // One-sided: lower cells are always viewable. With a threshold of 100, a source at 50
        // cannot view a cell at 200, because 150 > 100.
        return _m_fHeight - _srcHeight <= _g_iViewAbleHeight;
    }

    public bool isMoveAbleEmpty( float _srcHeight, EWCGMoveType _moveType ) {
        if( _moveType == EWCGMoveType.FLY ) {
            return null == flyActor;
        }

        if ( Math.Abs( _m_fHeight - _srcHeight ) > _g_iWalkableHeight ) {
            return false;
        }

        return null == moveActor;
    }

    /// <summary>
    /// Returns 0 on the first call for a new timeline and 1, 2, … on later calls for the same
    /// timeline.
    /// </summary>
    public int tryShowTipIndex( long _timeline ) {
        if( _m_lShowTipTimeLine != _timeline ) {
            _m_lShowTipTimeLine = _timeline;
            _m_iShowTipIndex = 0;
        }
        else {
            _m_iShowTipIndex += 1;
        }
        return _m_iShowTipIndex;
    }

    /// <summary>
    /// The actor gets the current visibility first, so actors that ignore collisions are shown or
    /// hidden but take no slot.
    /// </summary>
    public void occupy( WCGActorLogic _actor ) {
        if( _actor == null ) {
            return;
        }

        if( _actor != null ) {
            _actor.setVisable( seeAble );
        }

        if( _actor.IgnoreCollide ) {
            return;
        }

        // A new ground building always replaces the old one, and a clash is only logged.
        if( _actor.ActorRef.is_ground_building ) {
            if( buildingActor != null ) {
                Debug.LogError( "ground building " + _actor.Sid + " actor id: " + _actor.ActorRef.id + " multi to pos : " + point.ToString() + " with sid: " + buildingActor.Sid + " actor id: " + buildingActor.ActorRef.id );
            }
            buildingActor = _actor;
        }
        else if( _actor.ActorRef.move_type == EWCGMoveType.FLY ) {
            if( flyActor == null ) {
                flyActor = _actor;
                return;
            }

            // A heavier flyer keeps the slot, and an equal-weight flyer keeps it only if this cell
            // is its center; otherwise the newcomer takes over.
            if( flyActor.weight > _actor.weight ) {
                return;
            }

            if( flyActor.weight == _actor.weight && point.equals( flyActor.CenterPos ) ) {
                return;
            }

            flyActor = _actor;
        }
        else if( _actor.ActorRef.move_type == EWCGMoveType.GROUND ) {
            if ( moveActor == null  ) {
                moveActor = _actor;   
                return;
            }

            // A weight-0 ground actor always takes the slot, and once held it is never displaced
            // by a nonzero-weight actor.
            if( _actor.weight == 0 ) {
                moveActor = _actor;
                return;
            }

            if ( moveActor.weight == 0 ) {
                return;
            }

            if ( moveActor.weight > _actor.weight ) {
                return;
            }

            // With equal weights, the current holder keeps the slot only on its center cell; e.g.
            // two weight-4 actors: the newcomer replaces the holder unless the holder is centered
            // here.
            if ( moveActor.weight == _actor.weight && point.equals( moveActor.CenterPos ) ) {
                return;
            }

            moveActor = _actor;
        }
    }

    /// <summary>
    /// A refresh happens only when the count goes from 0 to 1. _m_bIsCurRefreshing stops the same
    /// point being queued twice before _refreshFieldOfView clears it.
    /// </summary>
    public void addSeeCount( WCGBattleMgr _battleMgr, bool _isInTask) {
        _m_iSeeAbleCount += 1;
        if( _m_iSeeAbleCount == 1 ) {
            if( _m_bIsCurRefreshing ) {
                return;
            }
            _m_bIsCurRefreshing = true;
            if (_isInTask) {
                this._refreshFieldOfView();
            } else {
                _battleMgr.addRefreshPointInfo(this);
            }
        }
    }


    public void rmvSeeCount( WCGBattleMgr _battleMgr, bool _isInTask ) {
        _m_iSeeAbleCount -= 1;

        // Refreshes only when the last full-view source leaves.
        if( _m_iSeeAbleCount == 0 ) {
            if( _m_bIsCurRefreshing ) {
                return;
            }
            _m_bIsCurRefreshing = true;
            if (_isInTask) {
                this._refreshFieldOfView();
            } else {
                _battleMgr.addRefreshPointInfo(this);
            }
        }
    }

    public void addHalfSeeCount( WCGBattleMgr _battleMgr, bool _isInTask ) {
        _m_iHalfSeeAbleCount += 1;
        // Half-view changes matter only while the full count is zero, because full view takes
        // priority.
        if ( _m_iSeeAbleCount <= 0 && _m_iHalfSeeAbleCount == 1 ) {
            if ( _m_bIsCurRefreshing ) {
                return;
            }
            _m_bIsCurRefreshing = true;
            if (_isInTask) {
                this._refreshFieldOfView();
            } else {
                _battleMgr.addRefreshPointInfo(this);
            }
        }
    }

    public void rmvHalfSeeCount( WCGBattleMgr _battleMgr, bool _isInTask ) {
        _m_iHalfSeeAbleCount -= 1;
        if (_m_iSeeAbleCount <= 0 && _m_iHalfSeeAbleCount == 0) {
            if( _m_bIsCurRefreshing ) {
                return;
            }
            _m_bIsCurRefreshing = true;
            if (_isInTask) {
                this._refreshFieldOfView();
            } else {
                _battleMgr.addRefreshPointInfo(this);
            }
        }
    }

    protected void _refreshActor() {
        if ( moveActor != null && moveActor.ActorView != null ) {
            moveActor.setVisable( seeAble );
        }
        if ( flyActor != null && flyActor.ActorView != null ) {
            flyActor.setVisable( seeAble );
        }
        if ( buildingActor != null && buildingActor.ActorView != null ) {
            buildingActor.setVisable( seeAble );
        }
    }

    /// <summary>
    /// Fog state order: any full view means can-see, otherwise any half view means half-see,
    /// otherwise can-not-see; the refreshing flag is then cleared so later count changes can
    /// trigger again.
    /// </summary>
    protected internal void _refreshFieldOfView() {
        _refreshActor();
        if ( seeAbleCount <= 0 ) {
            if ( halfSeeAbleCount > 0 ) {
                WCGFieldOfViewMgr.instance.setHalfSee( fogPos.x, fogPos.z );
            }
            else {
                WCGFieldOfViewMgr.instance.setCanNotSee( fogPos.x, fogPos.z );    
            }
        }
        else {
            WCGFieldOfViewMgr.instance.setCanSee( fogPos.x, fogPos.z );
        }
        _m_bIsCurRefreshing = false;
    }

    /// <summary>
    /// The building slot is cleared by reference, then only the slot for the actor's move type, and
    /// only if it holds this actor; _actor must not be null.
    /// </summary>
    public void leave( WCGActorLogic _actor ) {
        if( buildingActor == _actor ) {
            buildingActor = null;
        }
        
        if ( _actor.ActorRef.move_type == EWCGMoveType.FLY ) {
            if( flyActor == _actor ) {
                flyActor = null;
            }
        }
        else if( _actor.ActorRef.move_type == EWCGMoveType.GROUND ) {
            if( moveActor == _actor ) {
                moveActor = null;
            }
        }
    }

    protected internal void _addArea( WCGArea _area ) {
        if( _area == null ) { return; }
        _m_lBelongAreaList.Add( _area );
    }

    /// <summary>
    /// Clears the slots, counts and refresh flag; height, fog position, areas and tip state are
    /// kept.
    /// </summary>
    public void reset() {
        moveActor = null;
        flyActor = null;
        buildingActor = null;
        _m_iSeeAbleCount = 0;
        _m_iHalfSeeAbleCount = 0;
        _m_bIsCurRefreshing = false;
    }
}
