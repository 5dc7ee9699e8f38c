/*
 * Drives one slot of a team lobby list. It wraps a mono view, builds the child widgets in
 * _onWndInitDone, and lets setTeamMemberInfo bind a member record. That call fills the icon,
 * grades, names, robot labels and lineup grids, then calls _setView to choose which objects show.
 * A slot with no data, or a human record with UID 0, is drawn as a vacancy. Button clicks and the
 * race and difficulty pickers only forward to the owner through the public delegate properties,
 * while m_wTeamMemberInfo, m_bIsSelf and m_bIsTeamMember carry state between setTeamMemberInfo,
 * _setView and the handlers.
 */
using System;
using System.Collections.Generic;

//玩家列表组件//
public class WCGGGUIWndTeamMemberItem : 
GarvaFen._ATALBasicUISubWnd<WCGGGUIMonoTeamMemberItem>
{
	/// <summary>
	/// Each child wrapper is created in _onWndInitDone only when the mono exposes the matching
	/// object, so any of them can stay null; every use below is null-checked for that reason.
	/// </summary>
	private WCGGGUIWndTeamLineupGrid m_wArmsGrid = null;
	private WCGGGUIWndTeamLineupGrid m_wHearGrid = null;
	private WCGGuiWndTexture m_wTeamIcon = null;
	private WCGGGUIWndGradeIcon m_wTeamMemberGradesIcon = null;
	private WCGGGUIWndGradeIcon m_wEnemyMemberGradesIcon = null;
	private WCGGGUIWndSelectRace m_wRaceSelectWnd = null;
	private WCGGGUIWndSelectDifficulty m_wDifficultySelectWnd = null;

	/// <summary>
	/// Copied from the _isTeamMember argument of the last successful bind; it picks the own-side
	/// lineup panel and which lineup grids get filled.
	/// </summary>
	private bool m_bIsTeamMember = false;
	/// <summary>
	/// True only when the bound member's UID equals the local player's UID; it hides kick and
	/// switch and shows the change button and the self marker.
	/// </summary>
	private bool m_bIsSelf = false;

	/// <summary>
	/// The record currently shown. Null means the slot is a vacancy, and the race, difficulty and
	/// lineup-animation paths do nothing in that state.
	/// </summary>
	private WCGTeamMemberInfo m_wTeamMemberInfo = null;

	/// <summary>
	/// Callbacks supplied by the owner. Each may stay null; the click handlers test for null, so an
	/// unset callback makes its button a no-op.
	/// </summary>
	private Action m_aChangeDelegate = null;
	private Action<WCGTeamMemberInfo> m_aKickDelegate = null;
	private Action m_aSwitchPosDelegate = null;
	private Action m_aAddRobotDelegate = null;
    /// <summary>
    /// Receives the member's race id and AI level together. Both the race picker and the difficulty
    /// picker fire it, so the owner always gets the full pair.
    /// </summary>
    private Action<long, EWCGDifficulty> m_aChangeRobotLevelorRace = null;

	public WCGGGUIWndTeamMemberItem(WCGGGUIMonoTeamMemberItem _wnd)
	: base(_wnd)
	{
		m_aChangeDelegate = null;
		m_aKickDelegate = null;
		m_aSwitchPosDelegate = null;
        m_aAddRobotDelegate = null;
        m_aChangeRobotLevelorRace = null;

		// Starts the slot as a vacancy: leader false, switch false, own-team true, max players 1.
		// With these values the kick, switch and add-robot buttons all end up hidden and the
		// own-team background shows.
		_setView( EWCGTeamMemberViewType.TeamMemberViewType_None
		        , false
		        , false
		        , true
		        , 1
		        , false );
	}

	public Action changeDelegate
	{
		get {return m_aChangeDelegate;}
		set {m_aChangeDelegate = value;}
	}

	public Action<WCGTeamMemberInfo> kickDelegate
	{
		get {return m_aKickDelegate;}
		set {m_aKickDelegate = value;}
	}

	public Action switchPosDelegate
	{
		get {return m_aSwitchPosDelegate;}
		set {m_aSwitchPosDelegate = value;}
	}

	public Action addRobotDelegate
	{
		get {return m_aAddRobotDelegate;}
		set {m_aAddRobotDelegate = value;}
	}

    /// <summary>
    /// Setter for the race-and-level callback that _onRaceChange and _onDifficultyChange invoke
    /// after updating the bound record.
    /// </summary>
    public Action<long, EWCGDifficulty> changeRobotLevel
    {
        get { return m_aChangeRobotLevelorRace; }
        set { m_aChangeRobotLevelorRace = value; }
    }
	
	/// <summary>
	/// The two view flags are reset and m_wTeamMemberInfo is unbound, so an empty-slot call shows
	/// no previous member's info to later handlers.
	/// </summary>
	private void clearAll()
	{
		m_bIsTeamMember = false;
		m_bIsSelf = false;
		m_wTeamMemberInfo = null;
	}
	
	/// <summary>
	/// Discards the child widgets that own resources and drops the references, so later null checks
	/// skip them, and unbinds the member.
	/// </summary>
	protected override void _onDiscard()
	{
		if( null != m_wArmsGrid )
		{
			m_wArmsGrid.discard();
		}
		m_wArmsGrid = null;
		
		if( null != m_wHearGrid )
		{
			m_wHearGrid.discard();
		}
		m_wHearGrid = null;
		
		if( null != m_wTeamIcon )
		{
			m_wTeamIcon.discard();
		}
		m_wTeamIcon = null;
		
		if(null != m_wTeamMemberGradesIcon)
		{
			m_wTeamMemberGradesIcon.discard();
		}
		m_wTeamMemberGradesIcon = null;
		
		if(null != m_wEnemyMemberGradesIcon)
		{
			m_wEnemyMemberGradesIcon.discard();
		}
		m_wEnemyMemberGradesIcon = null;

		m_wTeamMemberInfo = null;
	}
	
	protected override void _onHideWnd()
	{
	}
	
	/// <summary>
	/// Returns the slot to an empty look without destroying widgets: grids and grade icons are
	/// reset, the icon texture is released and the own-team name label is blanked. clearAll then
	/// unbinds the member so the pickers and animation stop acting.
	/// </summary>
	protected override void _onReset()
	{
		if( null != m_wArmsGrid )
		{
			m_wArmsGrid.resetWnd();
		}
		
		if( null != m_wHearGrid )
		{
			m_wHearGrid.resetWnd();
		}
		
		if( null != m_wTeamIcon )
		{
			m_wTeamIcon.discardTexture();
		}
		
		if(null != m_wTeamMemberGradesIcon)
		{
			m_wTeamMemberGradesIcon.resetWnd();
		}
		
		if(null != m_wEnemyMemberGradesIcon)
		{
			m_wEnemyMemberGradesIcon.resetWnd();
		}
		
		if( null != wnd )
		{
			GarvaFen.ALUGUICommon.setLabelTxt( wnd.txtTeamMemberName
			                                  , string.Empty );
		}
		
		clearAll();
	}
	
	protected override void _onShowWnd()
	{
		if( null != m_wArmsGrid )
		{
			m_wArmsGrid.showWnd();
		}
		
		if( null != m_wHearGrid )
		{
			m_wHearGrid.showWnd();
		}
		
		if( null != m_wTeamIcon )
		{
			m_wTeamIcon.showWnd();
		}
		
		if(null != m_wTeamMemberGradesIcon)
		{
			m_wTeamMemberGradesIcon.showWnd();
		}
		
		if(null != m_wEnemyMemberGradesIcon)
		{
			m_wEnemyMemberGradesIcon.showWnd();
		}
	}
	
	/// <summary>
	/// Bails out when the mono is missing; otherwise wires the four buttons to the forwarding
	/// handlers below. It then builds the pickers, which stay shown. Whether they can be used is
	/// decided later by _setView from the leader flag.
	/// </summary>
	protected override void _onWndInitDone()
	{
		if( null == wnd )
		{
			return;
		}
		
		m_wTeamIcon = new WCGGuiWndTexture( wnd.teamIcon );
		
		if( null != wnd.monoTeamMemberGrade )
		{
			m_wTeamMemberGradesIcon = new WCGGGUIWndGradeIcon( wnd.monoTeamMemberGrade );
		}
		
		if( null != wnd.monoEnemyMemberGrade )
		{
			m_wEnemyMemberGradesIcon = new WCGGGUIWndGradeIcon( wnd.monoEnemyMemberGrade );
		}
		
		if( null != wnd.armsGrid )
		{
			m_wArmsGrid = new WCGGGUIWndTeamLineupGrid( wnd.armsGrid );
		}
		
		if( null != wnd.hearGrid )
		{
			m_wHearGrid = new WCGGGUIWndTeamLineupGrid( wnd.hearGrid );
		}
		
		GarvaFen.ALUGUICommon.combineBtnClick( wnd.btnChange
		                                      , _onClickChange );
		
		GarvaFen.ALUGUICommon.combineBtnClick( wnd.btnKick
		                                      , _onClickKick );
		
		GarvaFen.ALUGUICommon.combineBtnClick( wnd.btnSwitchPos
		                                      , _onClickSwitchPos );
		
		GarvaFen.ALUGUICommon.combineBtnClick( wnd.btnAddRobot
		                                      , _onClickAddRobot );
		
		if( null != wnd.raceSelect )
		{
			m_wRaceSelectWnd = new WCGGGUIWndSelectRace(wnd.raceSelect);
			m_wRaceSelectWnd.init();
			m_wRaceSelectWnd.ChangeRaceAction = _onRaceChange;
			m_wRaceSelectWnd.showWnd();
		}
		
		if( null != wnd.difficultySelect )
		{
			m_wDifficultySelectWnd = new WCGGGUIWndSelectDifficulty(wnd.difficultySelect);
			m_wDifficultySelectWnd.init();
			m_wDifficultySelectWnd.ChangeDifficultyAction = _onDifficultyChange;
			m_wDifficultySelectWnd.showWnd();
		}
	}
	
	private void _onDifficultyChange( DifficultyInfo _difficultyInfo )
	{
		if (null == m_wTeamMemberInfo || null == _difficultyInfo)
		{
			return;
		}
		
		// The record is updated before the callback so that AILevel, read back below, already
		// holds the new level.
		m_wTeamMemberInfo.refreshDifficulty(_difficultyInfo.DifficultyLevel);
		
		GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtRobotPattern,
											_difficultyInfo.DifficultyName);
		
		m_wTeamMemberInfo.refreshDifficulty(_difficultyInfo.DifficultyLevel);
		if (null != m_aChangeRobotLevelorRace)
		{
			// Reports both values from the record, so the race is passed along unchanged when only
			// the difficulty changed.
			m_aChangeRobotLevelorRace.Invoke(m_wTeamMemberInfo.AIRaceID, m_wTeamMemberInfo.AILevel);
		}
	}
	
	/// <summary>
	/// Ignored when the slot is empty. refreshRaceInfo updates the record and returns the text
	/// shown in the race label; the callback then gets the new AIRaceID with the current AILevel.
	/// </summary>
	private void _onRaceChange( long _raceID )
	{
		if (null == m_wTeamMemberInfo)
		{
			return;
		}
		
		GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtRobotRaceId,
											m_wTeamMemberInfo.refreshRaceInfo(_raceID));
		if (null != m_aChangeRobotLevelorRace)
		{
			m_aChangeRobotLevelorRace.Invoke(m_wTeamMemberInfo.AIRaceID, m_wTeamMemberInfo.AILevel);
		}
	}
	
	private void _onClickChange( UnityEngine.GameObject _go )
	{
		if( null != m_aChangeDelegate )
		{
			m_aChangeDelegate();
		}
	}
	
	/// <summary>
	/// Passes the bound record to the owner. The kick button is only enabled in member view, which
	/// _setView requires a non-null record for.
	/// </summary>
	private void _onClickKick( UnityEngine.GameObject _go )
	{
		if( null != m_aKickDelegate )
		{
			m_aKickDelegate( m_wTeamMemberInfo );
		}
	}
	
	private void _onClickSwitchPos( UnityEngine.GameObject _go )
	{
		if( null != m_aSwitchPosDelegate )
		{
			m_aSwitchPosDelegate();
		}
	}
	
	private void _onClickAddRobot( UnityEngine.GameObject _go )
	{
		if( null != m_aAddRobotDelegate )
		{
			m_aAddRobotDelegate();
		}
	}

	/// <summary>
	/// Plays the lineup-select animation only for an occupied slot; vacancies and unloaded views
	/// are skipped.
	/// </summary>
	public void playLineupAnimation()
	{
		if(    null != wnd
			&& null != wnd.aniLineupSelect
			&& null != m_wTeamMemberInfo )
		{
			wnd.aniLineupSelect.Play();
		}
	}

	/// <summary>
	/// Returns 0 for an empty slot, the same value setTeamMemberInfo treats as "no player" for
	/// human records.
	/// </summary>
	public long getPlayerUID()
	{
		if( null != m_wTeamMemberInfo )
		{
			return m_wTeamMemberInfo.UID;
		}
		
		return 0;
	}
	
	public void setTeamMemberInfo( WCGTeamMemberInfo _info
	                             , bool _isTeamMember
	                             , bool _isSelfTeamLeader
	                             , bool _isSwitchBtn
	                             , int _maxPlayerNum
			                     , bool _isAddRobotBtn )
	{
		// Without data the slot is drawn as a vacancy using the caller's leader, switch and
		// add-robot rules; without a loaded mono nothing is drawn.
		if( null == _info || null == wnd )
		{
			clearAll();
			
			_setView( EWCGTeamMemberViewType.TeamMemberViewType_None
			        , _isSelfTeamLeader
			        , _isSwitchBtn
			        , _isTeamMember
			        , _maxPlayerNum
			        , _isAddRobotBtn );
			
			return;
		}
		
		// A human record whose UID is 0 is treated like missing data: state is cleared and the
		// vacancy view is drawn. AI records pass through even with UID 0.
		if( null != _info
		    && false == _info.IsAI
		    && 0 == _info.UID )
		{
			clearAll();
			
			_setView( EWCGTeamMemberViewType.TeamMemberViewType_None
			        , _isSelfTeamLeader
			        , _isSwitchBtn
			        , _isTeamMember
			        , _maxPlayerNum
			        , _isAddRobotBtn );
			return;
		}
		
		// Bound before _setView runs, because its member branch reads this field.
		m_wTeamMemberInfo = _info;
		
		// icon << //
		if( null != m_wTeamIcon
		    && null != _info.PlayerIcon )
		{
			m_wTeamIcon.setTexture( _info.PlayerIcon );
			m_wTeamIcon.showWnd();
		}
		// icon >> //
		
		if( _isTeamMember )
		{
			if( null != m_wTeamMemberGradesIcon
			    && null != _info.gradeInfo )
			{
				m_wTeamMemberGradesIcon.setGrades( _info.gradeInfo.grade_id
				                                   , _info.gradeInfo.star_honer
				                                   , _info.gradeInfo.legend_score );
			}
		}
		else
		{
			if( null != m_wEnemyMemberGradesIcon
			    && null != _info.gradeInfo )
			{
				
				m_wEnemyMemberGradesIcon.setGrades( _info.gradeInfo.grade_id
				                                    , _info.gradeInfo.star_honer
				                                    , _info.gradeInfo.legend_score );
			}
		}
		
		// Only humans get a name here, on the side-specific label; AI names go to txtRobotName
		// further down.
		if( null != _info
		    && false == _info.IsAI )
		{
			if( _isTeamMember )
			{
				GarvaFen.ALUGUICommon.setLabelTxt( wnd.txtTeamMemberName
				                                  , _info.Name );
			}
			else
			{
				GarvaFen.ALUGUICommon.setLabelTxt( wnd.txtEnemyMemberName
				                                  , _info.Name );
			}
		}
		
		m_bIsTeamMember = _isTeamMember;
		
		// Compared against the local player's UID; the result drives the self-only buttons and
		// marker in _setView.
		if( null != _info
		    && _info.UID == WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID )
		{
			m_bIsSelf = true;
		}
		else
		{
			m_bIsSelf = false;
		}
		
		// AI rows show race name, translated difficulty and robot name, and never fill the lineup
		// grids.
		if( null != _info
		    && _info.IsAI )
		{
			GarvaFen.ALUGUICommon.setLabelTxt( wnd.txtRobotRaceId
			                                  , _info.AIRaceName );
			
			// The difficulty label is a translation key made from the level's name, for example
			// NORMAL gives "#*NORMAL".
			GarvaFen.ALUGUICommon.setLabelTxt( wnd.txtRobotPattern
			                                  , WCGSingleton<WCGTextTranslate>.instance.getLanguage( "#*" + _info.AILevel.ToString() ) );
			
			GarvaFen.ALUGUICommon.setLabelTxt( wnd.txtRobotName, _info.Name );
		}
		else
		{
			// Lineups are only filled for humans on the own side. For example, ActorList [icon A,
			// a HOUSE unit, null] yields a grid of just [A].
			if( m_bIsTeamMember )
			{
				if( null != m_wArmsGrid )
				{
					List<WCGGTextureIndex> lstIndex = new List<WCGGTextureIndex>();
					
					if( null != _info.LineUpInfo
					    && null != _info.LineUpInfo.ActorList )
					{
						WCGTeamMemberLineUpActorInfo actorInfoTemp = null;
						
						for( int iIdx = 0; iIdx < _info.LineUpInfo.ActorList.Count; ++iIdx )
						{
							actorInfoTemp = _info.LineUpInfo.ActorList[ iIdx ];
							
							// 关键点 //
							if( null != actorInfoTemp
							    && null != actorInfoTemp.ActorRefObj
							    && null != actorInfoTemp.ActorRefObj.icon
							    && actorInfoTemp.ActorRefObj.actor_unit_type !=  EWCGActorUnitType.HOUSE
							    && actorInfoTemp.ActorRefObj.actor_unit_type != EWCGActorUnitType.BOW_TOWER )
							{
								lstIndex.Add( actorInfoTemp.ActorRefObj.icon );
							}
						}
					}
					
					m_wArmsGrid.setTeamLineupData( lstIndex );
				}
				
				if( null != m_wHearGrid )
				{
					List<WCGGTextureIndex> lstIndex = new List<WCGGTextureIndex>();
					
					if( null != _info.LineUpInfo
					    && null != _info.LineUpInfo.HeroList )
					{
						WCGTeamMemberLineUpActorInfo actorInfoTemp = null;
						
						for( int iIdx = 0; iIdx < _info.LineUpInfo.HeroList.Count; ++iIdx )
						{
							actorInfoTemp = _info.LineUpInfo.HeroList[ iIdx ];
							
							if( null != actorInfoTemp
							    && null != actorInfoTemp.ActorRefObj
							    && null != actorInfoTemp.ActorRefObj.icon
							    && actorInfoTemp.ActorRefObj.actor_unit_type !=  EWCGActorUnitType.HOUSE
							    && actorInfoTemp.ActorRefObj.actor_unit_type != EWCGActorUnitType.BOW_TOWER)
							{
								lstIndex.Add( actorInfoTemp.ActorRefObj.icon );
							}
						}
					}
					m_wHearGrid.setTeamLineupData( lstIndex );
				}
			}
		}
		
		// Always member view here. _setView still falls back to the vacancy layout if
		// m_wTeamMemberInfo were null.
		_setView( EWCGTeamMemberViewType.TeamMemberViewType_Member
		        , _isSelfTeamLeader
		        , _isSwitchBtn
		        , _isTeamMember
		        , _maxPlayerNum
		        , _isAddRobotBtn );
	}
	
	/// <summary>
	/// Toggles object visibility for the slot. The pickers follow the leader flag in both layouts.
	/// A member layout is only used when a record is bound; otherwise the vacancy layout runs, in
	/// which m_bIsSelf is false whenever it was reached through clearAll.
	/// </summary>
	private void _setView( EWCGTeamMemberViewType _viewType
	                       , bool _isSelfTeamLeader
	                       , bool _isSwitchBtn
	                       , bool _isTeamMember
	                       , int _maxPlayerNum
	                       , bool _isAddRobotBtn)
	{
		if (null != m_wRaceSelectWnd)
		{
			m_wRaceSelectWnd.setEnable(_isSelfTeamLeader);
		}
		
		if (null != m_wDifficultySelectWnd)
		{
			m_wDifficultySelectWnd.setEnable(_isSelfTeamLeader);
		}
		
		if( null == wnd )
		{
			return;
		}
		
		// Member layout. Example for the switch button: switch allowed, another player, max
		// players 2, enemy side, so it is shown; on the own side it is always hidden.
		if( EWCGTeamMemberViewType.TeamMemberViewType_Member == _viewType
		    && null != m_wTeamMemberInfo )
		{
			// Team Member View Type //
			GarvaFen.ALUGUICommon.setGameObjEnable( wnd.goTeamMember, true );
			GarvaFen.ALUGUICommon.setGameObjEnable( wnd.btnChange, m_bIsSelf );
			GarvaFen.ALUGUICommon.setGameObjEnable( wnd.isReadGo, m_wTeamMemberInfo.IsReady );
			// 踢人按钮 //    
			GarvaFen.ALUGUICommon.setGameObjEnable( wnd.btnKick 
			                                         , _isSelfTeamLeader
			                                         && false == m_bIsSelf );
			// 交换按钮 //   
			GarvaFen.ALUGUICommon.setGameObjEnable( wnd.btnSwitchPos
			                                         , _isSwitchBtn
			                                         && false == m_bIsSelf
			                                         && _maxPlayerNum > 1
			                                         && false == _isTeamMember );
			// 队长图标 //
			GarvaFen.ALUGUICommon.setGameObjEnable( wnd.goTeamLeaderTag
			                                         , m_wTeamMemberInfo.IsTeamLeader );
			// Humans on the enemy side get the disabled lineup panel. The enabled panel shows for
			// the local player, or for any human on the own side.
			GarvaFen.ALUGUICommon.setGameObjEnable( wnd.GoDisableTeamLineup
			                                         , false == m_wTeamMemberInfo.IsAI
			                                         && false == m_bIsTeamMember );
			GarvaFen.ALUGUICommon.setGameObjEnable( wnd.GoEnableTeamLineup
			                                         , m_bIsSelf
			                                         || ( false == m_wTeamMemberInfo.IsAI
			                                             && true == m_bIsTeamMember ) );
			
			GarvaFen.ALUGUICommon.setGameObjEnable( wnd.GoSelfTeamBg
			                                         , _isTeamMember );
			GarvaFen.ALUGUICommon.setGameObjEnable( wnd.GoOtherTeamBg
			                                         , false == _isTeamMember );
			// 本人标识 //
			GarvaFen.ALUGUICommon.setGameObjEnable( wnd.selfPlayerShowsGo
			                                         , m_bIsSelf );
			
			GarvaFen.ALUGUICommon.setGameObjEnable( wnd.btnAddRobot , false == m_bIsSelf );
			
			// 临时改变成永不显示增添机器人//
			GarvaFen.ALUGUICommon.setGameObjEnable( wnd.btnAddRobot, false);
			// 临时改变 //
			
			GarvaFen.ALUGUICommon.setGameObjEnable( wnd.GoRobotSelect
			                                         , m_wTeamMemberInfo.IsAI );
			
			GarvaFen.ALUGUICommon.setGameObjEnable( wnd.GoIsOffLine
			                                         , m_wTeamMemberInfo.IsOffLine );
			// 空位置强制 //
			GarvaFen.ALUGUICommon.setGameObjEnable( wnd.GoVacancy
			                                         , false );
			
			// Name and grade objects appear only for humans, split by side, so AI rows show just
			// the robot-select group.
			GarvaFen.ALUGUICommon.setGameObjEnable( wnd.txtTeamMemberName
			                                         , _isTeamMember
			                                         && false == m_wTeamMemberInfo.IsAI );
			
			GarvaFen.ALUGUICommon.setGameObjEnable( wnd.teamMemberGradeGo
			                                         , _isTeamMember
			                                         && false == m_wTeamMemberInfo.IsAI );
			
			GarvaFen.ALUGUICommon.setGameObjEnable( wnd.txtEnemyMemberName
			                                         , false == _isTeamMember
			                                         && false == m_wTeamMemberInfo.IsAI );
			
			GarvaFen.ALUGUICommon.setGameObjEnable( wnd.enemyTeamMemberGradeGo
			                                         , false == _isTeamMember
			                                         && false == m_wTeamMemberInfo.IsAI );
		}
		else
		{
			// Vacancy layout. Member-only objects are hidden and the vacancy object is forced on,
			// while the switch button keeps the same rule as in member view.
			GarvaFen.ALUGUICommon.setGameObjEnable( wnd.goTeamMember, false );
			GarvaFen.ALUGUICommon.setGameObjEnable( wnd.btnChange, false );
			GarvaFen.ALUGUICommon.setGameObjEnable( wnd.isReadGo, false );
			// 踢人按钮 //    
			GarvaFen.ALUGUICommon.setGameObjEnable( wnd.btnKick, false );
			// 交换按钮 //   
			GarvaFen.ALUGUICommon.setGameObjEnable( wnd.btnSwitchPos
			                                         , _isSwitchBtn
			                                         && false == m_bIsSelf
			                                         && _maxPlayerNum > 1
			                                         && false == _isTeamMember );
			// 队长图标 //
			GarvaFen.ALUGUICommon.setGameObjEnable( wnd.goTeamLeaderTag
			                                         , false );
			GarvaFen.ALUGUICommon.setGameObjEnable( wnd.GoDisableTeamLineup
			                                         , false );
			GarvaFen.ALUGUICommon.setGameObjEnable( wnd.GoEnableTeamLineup
			                                         , false);
			
			GarvaFen.ALUGUICommon.setGameObjEnable( wnd.GoSelfTeamBg
			                                         , _isTeamMember );
			GarvaFen.ALUGUICommon.setGameObjEnable( wnd.GoOtherTeamBg
			                                         , false == _isTeamMember );
			// 本人标识 //
			GarvaFen.ALUGUICommon.setGameObjEnable( wnd.selfPlayerShowsGo
			                                         , m_bIsSelf );
			
			// A vacancy can offer add-robot, but only to the team leader when the caller allows
			// it.
			GarvaFen.ALUGUICommon.setGameObjEnable( wnd.btnAddRobot
			                                         , _isSelfTeamLeader && _isAddRobotBtn);
			GarvaFen.ALUGUICommon.setGameObjEnable( wnd.GoRobotSelect, false );
			// 空位置强制 //
			GarvaFen.ALUGUICommon.setGameObjEnable( wnd.GoVacancy, true );
			
			GarvaFen.ALUGUICommon.setGameObjEnable( wnd.txtTeamMemberName, false );
			GarvaFen.ALUGUICommon.setGameObjEnable( wnd.teamMemberGradeGo, false );
			GarvaFen.ALUGUICommon.setGameObjEnable( wnd.txtEnemyMemberName, false );
			GarvaFen.ALUGUICommon.setGameObjEnable( wnd.enemyTeamMemberGradeGo, false );
		}
	}
}
