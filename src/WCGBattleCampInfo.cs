/*
 * Holds one camp's battle state: its teams, the shared team, a property manager with one basic
 * container, a resource manager and a surrender vote. startSurrender opens a vote window and
 * counts the instigator as the first yes vote. acceptSurrender and disacceptSurrender add further
 * votes while the window is open. Each of these three first calls _checkSurrender, which clears a
 * vote whose window has passed. Each vote then runs _checkSurrenderDone, which reports the result
 * and calls campLose once every group has voted yes. toProtocol and fromProtocol copy the vote
 * times and voter group ids to and from a protocol message.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using ZALSALIO.p010_BattleOp;


public class WCGBattleCampInfo {

    private WCGBattleMgr _m_bmBattleMgr;
    private WCGCampObj _m_coCampObj;
    private WCGBattleTeam _m_tShareTeam;
    private List<WCGBattleTeam> _m_lTeamList;

    /// <summary>
    /// Timeline value at which the current vote opened; _checkSurrender resets it to 0 when the
    /// vote expires.
    /// </summary>
    private long _m_lStartSurrenderTime;
    /// <summary>
    /// End of the vote window; a value above 0 means a vote is open, and every vote method tests
    /// this.
    /// </summary>
    private long _m_lSurrenderDisableTime;
    /// <summary>
    /// Set by initCampInfo and startSurrender but never tested in this class; it is only exported
    /// through getSurrenderCDTime and the protocol.
    /// </summary>
    private long _m_lSurrenderCDTime;

    /// <summary>
    /// Teams that voted yes, in voting order; _checkSurrenderDone compares its length with the
    /// camp's group count.
    /// </summary>
    private List<WCGBattleTeam> _m_lSurrenderTeamList;
    /// <summary>
    /// Teams that voted no; one entry here is enough to make the vote fail.
    /// </summary>
    private List<WCGBattleTeam> _m_lDissurrenderTeamList;



    /// <summary>
    /// 阵营属性系统
    /// </summary>
    private WCGCampPropertyMgr _m_sCampProperty;

    public WCGCampPropertyMgr CampPropertyMgr
    {
        get
        {
            return this._m_sCampProperty;
        }
    }

    /// <summary>
    /// 基础属性[存档]
    /// </summary>
    private WCGCampPropertyContainer _m_sBasicProperty;

    public WCGCampPropertyContainer campPropertyContainer
    {
        get
        {
            return this._m_sBasicProperty;
        }
    }


    private WCGCampResourceMgr _m_sResourceMgr;

    public WCGCampResourceMgr ResourceMgr
    {
        get
        {
            return this._m_sResourceMgr;
        }
    }


    /// <summary>
    /// 是否灭亡
    /// </summary>
    private bool _m_bIsDefeated = false;

    public bool IsDefeated
    {
        get
        {
            return this._m_bIsDefeated;
        }

        set
        {
            this._m_bIsDefeated = value;
        }
    }

    /// <summary>
    /// 投降事件
    /// params:
    /// bool: 投降/不投降
    /// WCGBattleTeam: 颁布团队
    /// </summary>
    public Action<bool, WCGBattleTeam> onSurrenderChg;

    /// <summary>
    /// 投降结果事件
    /// params:
    /// bool: 玩家是否投降
    /// </summary>
    public Action<bool> onSurrenderDoneChg;

    


    public WCGBattleCampInfo( WCGBattleMgr _battleMgr, WCGCampObj _campObj ) {
        _m_bmBattleMgr = _battleMgr;
        _m_coCampObj = _campObj;
        _m_lTeamList = new List<WCGBattleTeam>();

        _m_lSurrenderCDTime = 0;
        _m_lSurrenderTeamList = new List<WCGBattleTeam>();
        _m_lDissurrenderTeamList = new List<WCGBattleTeam>();
		// 新的阵营属性系统
        this._m_sCampProperty = new WCGCampPropertyMgr();
        this._m_sBasicProperty = new WCGCampPropertyContainer();

        // The basic container is the only container registered with the property manager in this
        // class.
        this._m_sCampProperty.regPropertyContainer(this._m_sBasicProperty);

		// The resource manager is given this camp as its owner, so the camp must be built before
		// any resource work.
		this._m_sResourceMgr = new WCGCampResourceMgr(this);
    }

    public WCGBattleTeam ShareTeam {
        get {
            return _m_tShareTeam;
        }
    }

    public List<WCGBattleTeam> SurrenderTeamList {
        get {
            return _m_lSurrenderTeamList;
        }
    }

    public List<WCGBattleTeam> DissurrenderTeamList {
        get {
            return _m_lDissurrenderTeamList;
        }
    }

    public WCGBattleMgr battleMgr {
        get {
            return _m_bmBattleMgr;
        }
    }

    public WCGCampObj campObj {
        get {
            return _m_coCampObj;
        }
    }

    public int CampID
    {
        get {
            return this._m_coCampObj.camp_id;
        }
    }

    public void initCampInfo( long _timeline ) {
        _m_sCampProperty.initProperties();
        // The first CD value is the map's surrender_time added to the start time, e.g.
        // surrender_time 300 at timeline 1000 gives 1300.
        _m_lSurrenderCDTime = _AWCGGStageBattle.instance.BattleMgr.MapRef.surrender_time + _timeline;
    }

    public int teamCount {
        get { return _m_lTeamList.Count; }
    }

    /// <summary>
    /// 阵营中有玩家的非共享队伍数
    /// </summary>
    public int RealTeamMemberNum {
        // Counts only non-shared teams that have a player; shared or player-less teams are left
        // out.
        get { return _m_lTeamList.FindAll(_team => !_team.IsShareTeam && _team.Player != null).Count; }
    }

    public WCGBattleTeam getTeamWithIndex( int _index ) {
        if( _index < 0 || _index >= _m_lTeamList.Count ) {
            return null;
        }
        return _m_lTeamList[_index];
    }

    public bool CheckShareTeam( WCGBattleTeam _team ) {
        if( _team == null ) {
            return false;
        }

        // Uses the same group id test as addTeam, so it agrees with ShareTeam for any team added
        // here.
        return _team.GroupObj.id == campObj.share_group;
    }

    public void addTeam( WCGBattleTeam _team ) {
        if( _team == null ) {
            return;
        }
        // A team already bound to another camp is logged and rejected; a team already bound to
        // this camp passes the test.
        if( _team.campInfo != null && _team.campInfo != this ) {
            Debug.LogError( "team: " + _team.GroupObj.id + " Belong to multi camp!! camp id: " + campObj.camp_id );
            return;
        }
        _m_lTeamList.Add( _team );

        _team.setCamp( this );
    
        // If several added teams match share_group, the last one added becomes ShareTeam.
        if( _team.GroupObj.id == _m_coCampObj.share_group ) {
            _m_tShareTeam = _team;
        }
    }

    /// <summary>
    /// Returns false while a vote is still open. Example: with surrender_show_time 30, starting at
    /// 100 sets the window end to 130; a second start at 130 fails, but at 131 the expiry check
    /// clears the old vote and the new one starts.
    /// </summary>
    public bool startSurrender( WCGBattleTeam _instigator, long _timeline ) {
        _checkSurrender( _timeline );
        if( _m_lSurrenderDisableTime > 0 ) {
            return false;
        }

        _m_lStartSurrenderTime = _timeline;
        _m_lSurrenderDisableTime = _timeline + WCGSingleton<WCGRefCoreMgr>.instance.general.surrender_show_time;

        _m_lSurrenderCDTime = _timeline + _AWCGGStageBattle.instance.BattleMgr.MapRef.surrender_cd;

        // The instigator's own yes vote goes through the normal path, so a one-group camp can
        // finish the vote and lose at once.
        acceptSurrender( _instigator, _timeline );

        return true;
    }

    /// <summary>
    /// Fails when no vote is open or the team already voted yes; the no-vote list is not checked
    /// here.
    /// </summary>
    public bool acceptSurrender( WCGBattleTeam _instigator, long _timeline ) {
        _checkSurrender( _timeline );
        if( _m_lSurrenderDisableTime <= 0 ) {
            return false;
        }

        if( _m_lSurrenderTeamList.Contains( _instigator ) ) {
            return false;
        }


        _m_lSurrenderTeamList.Add( _instigator );

        if( onSurrenderChg != null ) {
            onSurrenderChg( true, _instigator );
        }

        // The outcome is checked after every vote, not only after the last one.
        _checkSurrenderDone( _timeline );

        return true;
    }

    public bool disacceptSurrender( WCGBattleTeam _instigator, long _timeline ) {
        _checkSurrender( _timeline );
        if( _m_lSurrenderDisableTime <= 0 ) {
            return false;
        }

        if( _m_lDissurrenderTeamList.Contains( _instigator ) ) {
            return false;
        }

        _m_lDissurrenderTeamList.Add( _instigator );

        if( onSurrenderChg != null ) {
            onSurrenderChg( false, _instigator );
        }

        // While any no vote exists, each later vote fires onSurrenderDoneChg(false) again.
        _checkSurrenderDone( _timeline );

        return true;
    }

    /// <summary>
    /// Unlike the vote methods, this lookup does not call _checkSurrender, so an expired window
    /// that has not yet been cleared still reports its votes.
    /// </summary>
    public bool getGroupIsSurrender( int _groudID ) {
        if( _m_lSurrenderDisableTime <= 0 ) {
            return false;
        }

        WCGBattleTeam _team = null;
        for( int _i = 0; _i < _m_lSurrenderTeamList.Count; ++_i ) {
            _team = _m_lSurrenderTeamList[_i];
            if( _team == null ) {
                continue;
            }
            if ( _team.GroupObj.id == _groudID ) {
                return true;
            }
        }

        return false;
    }

    public bool getGroupIsDissurrender( int _groudID ) {
        if( _m_lSurrenderDisableTime <= 0 ) {
            return false;
        }

        WCGBattleTeam _team = null;
        for ( int _i = 0; _i < _m_lDissurrenderTeamList.Count; ++_i ) {
            _team = _m_lDissurrenderTeamList[_i];
            if( _team == null ) {
                continue;
            }
            if ( _team.GroupObj.id == _groudID ) {
                return true;
            }
        }

        return false;
    }

    public long getSurrenderDisableTime() {
        return _m_lSurrenderDisableTime;
    }

    public long getSurrenderCDTime() {
        return _m_lSurrenderCDTime;
    }


    /// <summary>
    /// Clears the votes and drops both event subscribers; teams, vote times and properties are left
    /// as they are.
    /// </summary>
    public void discard() {
        _m_lSurrenderTeamList.Clear();
        _m_lDissurrenderTeamList.Clear();

        onSurrenderChg = null;
        onSurrenderDoneChg = null;
    }

    /// <summary>
    /// Teams are written as group ids, and fromProtocol maps them back through the battle manager.
    /// </summary>
    public ZALSALIO_010_002_Iner_Camp toProtocol() {
        ZALSALIO_010_002_Iner_Camp _info = new ZALSALIO_010_002_Iner_Camp();
        _info.setCampId(CampID);
        _info.setStartSurrenderTime(_m_lStartSurrenderTime);
        _info.setSurrenderDisableTime( _m_lSurrenderDisableTime );
        _info.setSurrenderCDTime( _m_lSurrenderCDTime );

        for( int _i = 0; _i < _m_lSurrenderTeamList.Count; ++_i ) {
            _info.getSurrenderTeamList().Add( _m_lSurrenderTeamList[_i].GroupObj.id );
        }

        for( int _i = 0; _i < _m_lDissurrenderTeamList.Count; ++_i ) {
            _info.getDissurrenderTeamList().Add( _m_lDissurrenderTeamList[_i].GroupObj.id );
        }

        return _info;
    }

    /// <summary>
    /// Overwrites the times and rebuilds both lists from group ids; it fires no event and does not
    /// run _checkSurrenderDone.
    /// </summary>
    public void fromProtocol( ZALSALIO_010_002_Iner_Camp _protocol) {

        _m_lStartSurrenderTime = _protocol.getStartSurrenderTime();
        _m_lSurrenderDisableTime = _protocol.getSurrenderDisableTime();
        _m_lSurrenderCDTime = _protocol.getSurrenderCDTime();

        _m_lSurrenderTeamList.Clear();
        _m_lDissurrenderTeamList.Clear();

        for( int _i = 0; _i < _protocol.getSurrenderTeamList().Count; ++_i ) {
            _m_lSurrenderTeamList.Add( _m_bmBattleMgr.GetTeam( _protocol.getSurrenderTeamList()[_i] ) );
        }

        for( int _i = 0; _i < _protocol.getDissurrenderTeamList().Count; ++_i ) {
            _m_lDissurrenderTeamList.Add( _m_bmBattleMgr.GetTeam( _protocol.getDissurrenderTeamList()[_i] ) );
        }
    }

    /// <summary>
    /// Expiry is strict: the vote ends only once the timeline is greater than the window end. The
    /// CD time is kept.
    /// </summary>
    protected void _checkSurrender ( long _timeline ) {
        if( _m_lSurrenderDisableTime > 0 && _timeline > _m_lSurrenderDisableTime ) {
            _m_lStartSurrenderTime = 0;
            _m_lSurrenderDisableTime = 0;
            _m_lSurrenderTeamList.Clear();
            _m_lDissurrenderTeamList.Clear();
        }
    }

    /// <summary>
    /// One no vote makes the result false. Otherwise the result is true only when the yes count
    /// equals group_list.Count; e.g. with 3 groups, two yes votes do nothing and the third reports
    /// true and calls campLose.
    /// </summary>
    protected void _checkSurrenderDone( long _timeline ) {
        if( _m_lDissurrenderTeamList.Count > 0 ) {
            WCGCommonActionMonoTask.dealAction( () => {
                if( onSurrenderDoneChg != null ) {
                    onSurrenderDoneChg( false );
                }
            } );
        }
        else {
            int _surrenderGroupCount = campObj.group_list.Count;
            if( _m_lSurrenderTeamList.Count == _surrenderGroupCount ) {
                WCGCommonActionMonoTask.dealAction( () => {
                    if( onSurrenderDoneChg != null ) {
                        onSurrenderDoneChg( true );
                    }
                } );
                // campLose is called directly, while the result events are passed through
                // dealAction.
                _m_bmBattleMgr.campLose( _m_coCampObj.camp_id, _timeline );
            }
        }
    }

    public void CalculateProperty()
    {
        this._m_sCampProperty.calculateChgProperties();
    }

    /// <summary>
    /// Reads from the property manager; CalculateProperty forwards to that manager's
    /// calculateChgProperties.
    /// </summary>
    public float GetProperty(EWCGCampPropertyType _type)
    {
        return this._m_sCampProperty.getValue(_type);
    }
}
