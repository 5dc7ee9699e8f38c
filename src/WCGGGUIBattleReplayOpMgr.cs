/*
 * Holds the replay controls for a battle being watched: playing or paused, a speed step, a war-fog
 * flag, and two flags that hide the opponent's resources or team. Each control method changes its
 * field. Where needed, it pushes play state or speed into _AWCGGStageBattle.instance.BattleMgr,
 * then raises an event so UI can refresh. The two hide flags use their own events, which carry the
 * new value. init sets the starting state and decides which camp is drawn on the left and which on
 * the right, so it should run before the controls are used.
 */
using System.Collections.Generic;
using System;

public class WCGGGUIBattleReplayOpMgr : WCGSingleton< WCGGGUIBattleReplayOpMgr > {
	/// <summary>
	/// Speed steps that toggleSpeed cycles through in this order; index 0 (1.0x) is the starting
	/// speed set by init.
	/// </summary>
	private List< float > speedList = new List< float >{ 1.0f, 2.0f, 4.0f, 8.0f, 0.5f };

	private bool _m_bHasWarFog;

	private bool _m_bIsPlaying;

	private int _m_iSpeedIdx;

	/// <summary>
	/// Equals speedList[_m_iSpeedIdx] after init or toggleSpeed, the only two places that write it.
	/// </summary>
	private float _m_fCurrentSpeed;

	private bool _m_bHideOpponentRes;

	private bool _m_bHideOpponentTeam;

	public Action onBattleReplayControlChg;

	public Action< bool > onHideOpponentResChg;

	public Action< bool > onHideOpponentTeamChg;

	private WCGCampObj _m_lLeftCamp;

	private WCGCampObj _m_lRightCamp;

	public bool hideOpponentRes
	{
		get
		{
			return _m_bHideOpponentRes;
		}
	}

	public bool hideOpponentTeam
	{
		get
		{
			return _m_bHideOpponentTeam;
		}
	}

	public float currentSpeed
	{
		get
		{
			return _m_fCurrentSpeed;
		}
	}

	public bool hasWarFog
	{
		get
		{
			return _m_bHasWarFog;
		}
	}

	public bool isPlaying
	{
		get
		{
			return _m_bIsPlaying;
		}
	}

	public WCGCampObj leftCamp
	{
		get
		{
			return _m_lLeftCamp;
		}
	}

	public WCGCampObj rightCamp
	{
		get
		{
			return _m_lRightCamp;
		}
	}

	public void init()
	{
		_m_bHasWarFog = true;

		_m_bIsPlaying = true;

		_m_iSpeedIdx = 0;

		_m_bHideOpponentRes = false;

		_m_bHideOpponentTeam = false;

		// Only local state is set here; BattleMgr gets no setBattleSpeed call and no event is
		// raised.
		_m_fCurrentSpeed = speedList[_m_iSpeedIdx];

		WCGSingleton< WCGGGUIBattleReplayOpMgr>.instance.classifyCampGroup();
	}

	public void toggleHideOpponentRes()
	{
		_m_bHideOpponentRes = !_m_bHideOpponentRes;
		if( onHideOpponentResChg != null )
		{
			onHideOpponentResChg( _m_bHideOpponentRes );
		}
	}

	public void toggleHideOpponentTeam()
	{
		_m_bHideOpponentTeam = !_m_bHideOpponentTeam;
		if( onHideOpponentTeamChg != null )
		{
			onHideOpponentTeamChg( _m_bHideOpponentTeam );
		}
	}

	public void setWarFog( bool _isOn )
	{
		// An unchanged value returns early, so listeners hear only of a real change, unlike
		// toggleWarFog, which always notifies.
		if( _m_bHasWarFog == _isOn )
		{
			return;
		}
		_m_bHasWarFog = _isOn;

		if( onBattleReplayControlChg != null )
		{
			onBattleReplayControlChg();
		}
	}

	public void toggleWarFog()
	{
		_m_bHasWarFog = !_m_bHasWarFog;

		if( onBattleReplayControlChg != null )
		{
			onBattleReplayControlChg();
		}
	}

	public void togglePlaying()
	{
		_m_bIsPlaying = !_m_bIsPlaying;
		if( _m_bIsPlaying )
		{
            _AWCGGStageBattle.instance.BattleMgr.Start();
		}
		else
		{
            _AWCGGStageBattle.instance.BattleMgr.Pause();
		}

		if( onBattleReplayControlChg != null )
		{
			onBattleReplayControlChg();
		}
	}

	public void setPlaying( bool _isOn )
	{
		// Returning early on an unchanged value also keeps Start or Pause from being called on
		// BattleMgr twice in a row.
		if( _m_bIsPlaying == _isOn )
		{
			return;
		}
		_m_bIsPlaying = _isOn;

		if( _m_bIsPlaying )
		{
            _AWCGGStageBattle.instance.BattleMgr.Start();
		}
		else
		{
            _AWCGGStageBattle.instance.BattleMgr.Pause();
		}

		if( onBattleReplayControlChg != null )
		{
			onBattleReplayControlChg();
		}
	}

	public void toggleSpeed()
	{
		_m_iSpeedIdx ++;
		// Wraps past the end: from index 4 (0.5x), ++ gives 5, which is >= 5, so the index becomes
		// 0 and speed returns to 1.0x.
		if( _m_iSpeedIdx >= speedList.Count )
		{
			_m_iSpeedIdx -= speedList.Count;
		}
		_m_fCurrentSpeed = speedList[ _m_iSpeedIdx ];
        _AWCGGStageBattle.instance.BattleMgr.setBattleSpeed(_m_fCurrentSpeed);

		if( onBattleReplayControlChg != null )
		{
			onBattleReplayControlChg();
		}
	}

	/// <summary>
	/// The first two camps with a group list become left and right; camps that are null or have
	/// no group list are skipped and take no side.
	/// </summary>
	public void classifyCampGroup()
	{
        _m_lLeftCamp = null;
        _m_lRightCamp = null;
        for (int i = 0; i < _AWCGGStageBattle.instance.BattleMgr.CamObjCount; i++)
        {
            WCGCampObj camp = _AWCGGStageBattle.instance.BattleMgr.getCamObj(i);
            if (camp == null || camp.group_list == null)
            {
                continue;
            }
            if (_m_lLeftCamp == null)
            {
                _m_lLeftCamp = camp;
            }
            else
            {
                // Stops at the second camp taken.
                _m_lRightCamp = camp;
                break;
            }
        }

        // The swap happens only when both sides were found: if checkSelfCam is true for the right
        // camp's camp_id, the two trade places so that camp sits on the left. With a single
        // qualifying camp, that camp stays left and right stays null.
        if (_m_lLeftCamp != null && _m_lRightCamp != null)
        {
            if (_AWCGGStageBattle.instance.BattleMgr.checkSelfCam(_m_lRightCamp.camp_id))
            {
                WCGCampObj tmp = null;
                tmp = _m_lLeftCamp;
                _m_lLeftCamp = _m_lRightCamp;
                _m_lRightCamp = tmp;
            }
        }
	}
}
