/*
 * Builds outgoing request objects for matchmaking: starting or cancelling a normal match, forming
 * and running a match team, the ready-confirmation phase and casual matches. Every method is
 * static and stateless. Each one creates a fresh message, copies its arguments in through setters
 * and returns it, so calls can come in any order and results share nothing. Two methods turn raw
 * id lists into a Common_Lineup with every actor and hero at level 1 and city level 1, using
 * identical assembly steps, so a change to one lineup rule must be made in both.
 */
using System.Collections.Generic;
using UnityEngine;
using Common;

public static class WCGGSWriter_002_MatchOp
{
	//normal match
	public static OBLANOR.p002_MatchOp.OBLANOR_002_001_ReqStartNormalMatch make_001_ReqStartNormalMatch(long _dungeonId)
	{
		OBLANOR.p002_MatchOp.OBLANOR_002_001_ReqStartNormalMatch _req = new OBLANOR.p002_MatchOp.OBLANOR_002_001_ReqStartNormalMatch();
		
		_req.setDungeonId(_dungeonId);
		// The default-lineup flag takes the place of lineup info, which this overload never sets;
		// the explicit-lineup overload below never raises this flag.
		_req.setIsUseDefaultLineup(true);
		
		return _req;
	}
	/// <summary>
	/// Same request, but with an explicit lineup built from ids. An id of zero for _houseActorId or
	/// _bowTowerActorId leaves that actor out. Empty lists add nothing, while a null list throws on
	/// its Count.
	/// </summary>
	public static OBLANOR.p002_MatchOp.OBLANOR_002_001_ReqStartNormalMatch make_001_ReqStartNormalMatch(long _dungeonId, long _raceId, List<long> _actorList, List<long> _heroList ,long _houseActorId ,long _bowTowerActorId)
	{
        OBLANOR.p002_MatchOp.OBLANOR_002_001_ReqStartNormalMatch _req = new OBLANOR.p002_MatchOp.OBLANOR_002_001_ReqStartNormalMatch();

        _req.setDungeonId(_dungeonId);

        // City level is fixed at 1 whatever the inputs are.
        Common.Common_Lineup _common_Lineup = new Common.Common_Lineup();
        _common_Lineup.setRaceId(_raceId);
        _common_Lineup.setCityLvl(1);
        // One variable is reused, but a new ActorInfo is allocated before each add, so the stored
        // entries are distinct objects.
        Common.Common_ActorInfo _common_ActorInfo = null;
        // Order matters: regular actors come first in list order, then the house, then the bow
        // tower, all in the same actor list. For example, actors [11, 12], house 0 and bow tower
        // 30 give the actor list 11, 12, 30.
        for(int i=0; i<_actorList.Count; ++i)
        {
            _common_ActorInfo = new Common.Common_ActorInfo();
            _common_ActorInfo.setActorId(_actorList[i]);
            _common_ActorInfo.setLvl(1);
            _common_Lineup.addActorList(_common_ActorInfo);
        }

        // Zero acts as "none" here; any nonzero id is appended as one more level-1 actor.
        if(_houseActorId != 0)
        {
            _common_ActorInfo = new Common.Common_ActorInfo();
            _common_ActorInfo.setActorId(_houseActorId);
            _common_ActorInfo.setLvl(1);
            _common_Lineup.addActorList(_common_ActorInfo);
        }

        if (_bowTowerActorId != 0)
        {
            _common_ActorInfo = new Common.Common_ActorInfo();
            _common_ActorInfo.setActorId(_bowTowerActorId);
            _common_ActorInfo.setLvl(1);
            _common_Lineup.addActorList(_common_ActorInfo);
        }

        // Heroes go into the separate hero list, not the actor list; heroes [5] give a hero list
        // of just 5.
        for (int i=0; i<_heroList.Count; ++i)
        {
            _common_ActorInfo = new Common.Common_ActorInfo();
            _common_ActorInfo.setActorId(_heroList[i]);
            _common_ActorInfo.setLvl(1);
            _common_Lineup.addHeroActorList(_common_ActorInfo);
        }

        // The lineup is attached only after it is fully assembled.
        _req.setLineupInfo(_common_Lineup);

        return _req;
	}

    
    /// <summary>
    /// Cancel, battle-state, confirm-ready and room-info requests carry no fields; the new object
    /// alone is the whole message.
    /// </summary>
    public static OBLANOR.p002_MatchOp.OBLANOR_002_003_ReqCancelNormalMatch make_003_ReqCancelNormalMatch()
	{
		OBLANOR.p002_MatchOp.OBLANOR_002_003_ReqCancelNormalMatch _req = new OBLANOR.p002_MatchOp.OBLANOR_002_003_ReqCancelNormalMatch();
		
		return _req;
	}
	
	public static OBLANOR.p002_MatchOp.OBLANOR_002_004_ReqBattleState make_004_ReqBattleState()
	{
		OBLANOR.p002_MatchOp.OBLANOR_002_004_ReqBattleState _req = new OBLANOR.p002_MatchOp.OBLANOR_002_004_ReqBattleState();
		
		return _req;
	}


    public static OBLANOR.p002_MatchOp.OBLANOR_002_006_ReqConfirmMatchReady make_002_006_ReqConfirmMatchReady()
    {
        OBLANOR.p002_MatchOp.OBLANOR_002_006_ReqConfirmMatchReady _req = new OBLANOR.p002_MatchOp.OBLANOR_002_006_ReqConfirmMatchReady();

        return _req;
    }

    public static OBLANOR.p002_MatchOp.OBLANOR_002_010_ReqRoomInfo make_010_ReqRoomInfo()
    {
        OBLANOR.p002_MatchOp.OBLANOR_002_010_ReqRoomInfo _req = new OBLANOR.p002_MatchOp.OBLANOR_002_010_ReqRoomInfo();

        return _req;
    }

    /// <summary>
    /// The return type is the protocol interface rather than the concrete request, so callers
    /// handle it only as _IALProtocolStructure; internal keeps it inside this assembly.
    /// </summary>
    internal static ALBasicProtocolPack._IALProtocolStructure make_014_ReqQueryMatchTeamInfo()
    {
        OBLANOR.p002_MatchOp.OBLANOR_002_014_ReqQueryMatchTeamInfo _req = new OBLANOR.p002_MatchOp.OBLANOR_002_014_ReqQueryMatchTeamInfo();

        return _req;
    }

    internal static ALBasicProtocolPack._IALProtocolStructure make_020_ReqQueryMatchConfirmInfo()
    {
        OBLANOR.p002_MatchOp.OBLANOR_002_020_ReqQueryMatchConfirmInfo _req = new OBLANOR.p002_MatchOp.OBLANOR_002_020_ReqQueryMatchConfirmInfo();

        return _req;
    }


    //team match
    public static OBLANOR.p002_MatchOp.OBLANOR_002_007_ReqSetupMatchTeam make_007_ReqSetupMatchTeam(long _dungeonId)
    {
        OBLANOR.p002_MatchOp.OBLANOR_002_007_ReqSetupMatchTeam _req = new OBLANOR.p002_MatchOp.OBLANOR_002_007_ReqSetupMatchTeam();

        _req.setDungeonId(_dungeonId);

        return _req;
    }

    /// <summary>
    /// Takes a lineup the caller has already built and sets its city level to 1 before attaching
    /// it, overriding whatever level it held.
    /// </summary>
    public static OBLANOR.p002_MatchOp.OBLANOR_002_016_ReqSetTeamLineup make_016_ReqSetTeamLineup(Common_Lineup _teamSetting ,long _teamID)
    {
        OBLANOR.p002_MatchOp.OBLANOR_002_016_ReqSetTeamLineup _req = new OBLANOR.p002_MatchOp.OBLANOR_002_016_ReqSetTeamLineup();

        _teamSetting.setCityLvl(1);
        _req.setLineupInfo(_teamSetting);
        _req.setTeamId(_teamID);

        return _req;
    }

    /// <summary>
    /// Uses the same lineup assembly as the explicit make_001 overload and adds the team id; a zero
    /// house or bow-tower id omits that actor.
    /// </summary>
    public static OBLANOR.p002_MatchOp.OBLANOR_002_016_ReqSetTeamLineup make_016_ReqSetTeamLineup(long _raceId, List<long> _actorList, List<long> _heroList, long _houseActorId, long _bowTowerActorId, long _teamID)
    {
        OBLANOR.p002_MatchOp.OBLANOR_002_016_ReqSetTeamLineup _req = new OBLANOR.p002_MatchOp.OBLANOR_002_016_ReqSetTeamLineup();

        Common.Common_Lineup _common_Lineup = new Common.Common_Lineup();
        _common_Lineup.setRaceId(_raceId);
        _common_Lineup.setCityLvl(1);
        Common.Common_ActorInfo _common_ActorInfo = null;
        // Example: actors [7], house 20, bow tower 0 and heroes [3, 4] give the actor list 7, 20
        // and the hero list 3, 4, all at level 1.
        for (int i = 0; i < _actorList.Count; ++i)
        {
            _common_ActorInfo = new Common.Common_ActorInfo();
            _common_ActorInfo.setActorId(_actorList[i]);
            _common_ActorInfo.setLvl(1);
            _common_Lineup.addActorList(_common_ActorInfo);
        }

        if (_houseActorId != 0)
        {
            _common_ActorInfo = new Common.Common_ActorInfo();
            _common_ActorInfo.setActorId(_houseActorId);
            _common_ActorInfo.setLvl(1);
            _common_Lineup.addActorList(_common_ActorInfo);
        }

        if (_bowTowerActorId != 0)
        {
            _common_ActorInfo = new Common.Common_ActorInfo();
            _common_ActorInfo.setActorId(_bowTowerActorId);
            _common_ActorInfo.setLvl(1);
            _common_Lineup.addActorList(_common_ActorInfo);
        }

        for (int i = 0; i < _heroList.Count; ++i)
        {
            _common_ActorInfo = new Common.Common_ActorInfo();
            _common_ActorInfo.setActorId(_heroList[i]);
            _common_ActorInfo.setLvl(1);
            _common_Lineup.addHeroActorList(_common_ActorInfo);
        }

        _req.setLineupInfo(_common_Lineup);
        _req.setTeamId(_teamID);

        return _req;
    }

    /// <summary>
    /// Both ids are needed: the player being invited and the team they are invited into.
    /// </summary>
    public static OBLANOR.p002_MatchOp.OBLANOR_002_008_ReqInvitePlayer make_008_ReqInvitePlayer(long _invitedUid, long _teamID)
    {
        OBLANOR.p002_MatchOp.OBLANOR_002_008_ReqInvitePlayer _req = new OBLANOR.p002_MatchOp.OBLANOR_002_008_ReqInvitePlayer();

        _req.setInvitedUid(_invitedUid);
        _req.setTeamId(_teamID);

        return _req;
    }

    /// <summary>
    /// One request answers an invitation either way; _isAccept chooses accept or decline, and the
    /// inviter's uid identifies which invitation.
    /// </summary>
    public static OBLANOR.p002_MatchOp.OBLANOR_002_011_ReqJoinMatchTeam make_011_ReqJoinMatchTeam(long _inviterUid, bool _isAccept)
    {
        OBLANOR.p002_MatchOp.OBLANOR_002_011_ReqJoinMatchTeam _req = new OBLANOR.p002_MatchOp.OBLANOR_002_011_ReqJoinMatchTeam();

        _req.setInviterUid(_inviterUid);
        _req.setIsAccept(_isAccept);

        return _req;
    }

    public static OBLANOR.p002_MatchOp.OBLANOR_002_013_ReqLeaveMatchTeam make_013_ReqLeaveMatchTeam(long _teamID)
    {
        OBLANOR.p002_MatchOp.OBLANOR_002_013_ReqLeaveMatchTeam _req = new OBLANOR.p002_MatchOp.OBLANOR_002_013_ReqLeaveMatchTeam();

        _req.setTeamId(_teamID);

        return _req;
    }

    /// <summary>
    /// The same request sets and clears readiness, depending on _isReady.
    /// </summary>
    public static OBLANOR.p002_MatchOp.OBLANOR_002_017_ReqSetTeamReady make_017_ReqSetTeamReady(long _teamId, bool _isReady)
    {
        OBLANOR.p002_MatchOp.OBLANOR_002_017_ReqSetTeamReady _req = new OBLANOR.p002_MatchOp.OBLANOR_002_017_ReqSetTeamReady();

        _req.setTeamId(_teamId);
        _req.setIsReady(_isReady);

        return _req;
    }

    public static OBLANOR.p002_MatchOp.OBLANOR_002_018_ReqTeamStartMatch make_018_ReqTeamStartMatch(long _teamId)
    {
        OBLANOR.p002_MatchOp.OBLANOR_002_018_ReqTeamStartMatch _req = new OBLANOR.p002_MatchOp.OBLANOR_002_018_ReqTeamStartMatch();

        _req.setTeamId(_teamId);

        return _req;
    }

    /// <summary>
    /// _memberId is stored as the member uid of the team given by _teamId.
    /// </summary>
    public static OBLANOR.p002_MatchOp.OBLANOR_002_019_ReqTeamKickMember make_019_RetTeamKickMember(long _teamId ,long _memberId)
    {
        OBLANOR.p002_MatchOp.OBLANOR_002_019_ReqTeamKickMember _req = new OBLANOR.p002_MatchOp.OBLANOR_002_019_ReqTeamKickMember();

        _req.setTeamId(_teamId);
        _req.setMemberUid(_memberId);

        return _req;
    }

    // confirm ready

    public static OBLANOR.p002_MatchOp.OBLANOR_002_021_ReqChangeLineupOnConfirming make_002_021_ReqChangeLineupOnConfirming(Common.Common_Lineup _teamSetting)
    {
        OBLANOR.p002_MatchOp.OBLANOR_002_021_ReqChangeLineupOnConfirming _req = new OBLANOR.p002_MatchOp.OBLANOR_002_021_ReqChangeLineupOnConfirming();

        _req.setLineupInfo(_teamSetting);

        return _req;
    }

    /// <summary>
    /// Builds a notification rather than a request, carrying only whether the lineup is being
    /// edited during confirmation.
    /// </summary>
    public static OBLANOR.p002_MatchOp.OBLANOR_002_050_NotifyEditStateChangedOnConfirming make_002_050_NotifyEditStateChangedOnConfirming(bool _isEditing)
    {
        OBLANOR.p002_MatchOp.OBLANOR_002_050_NotifyEditStateChangedOnConfirming _ret = new OBLANOR.p002_MatchOp.OBLANOR_002_050_NotifyEditStateChangedOnConfirming();

        _ret.setIsEditing(_isEditing);

        return _ret;
    }

	/// <summary>
	/// The casual match id goes in through setCasualMatch.
	/// </summary>
	public static OBLANOR.p002_MatchOp.OBLANOR_002_002_ReqStartCasualMatch make_002_ReqStartCasualMatch(long _casualMatchId)
	{
		OBLANOR.p002_MatchOp.OBLANOR_002_002_ReqStartCasualMatch _res = new OBLANOR.p002_MatchOp.OBLANOR_002_002_ReqStartCasualMatch();
		_res.setCasualMatch(_casualMatchId);
		return _res;
	}

	/// <summary>
	/// The same kind of id is stored here through setCasualMatchingId, a differently named setter.
	/// </summary>
	public static OBLANOR.p002_MatchOp.OBLANOR_002_005_ReqSetupCasualMatchTeam make_005_ReqSetupCasualMatchTeam(long _casualMatchId)
	{
		OBLANOR.p002_MatchOp.OBLANOR_002_005_ReqSetupCasualMatchTeam _res = new OBLANOR.p002_MatchOp.OBLANOR_002_005_ReqSetupCasualMatchTeam();
		_res.setCasualMatchingId(_casualMatchId);
		return _res;
	}

	/// <summary>
	/// These last three return bare messages with no fields set.
	/// </summary>
	public static OBLANOR.p002_MatchOp.OBLANOR_002_080_ReqSearchStateInfo make_002_080_ReqSearchStateInfo()
	{
		return new OBLANOR.p002_MatchOp.OBLANOR_002_080_ReqSearchStateInfo();
	}

	public static OBLANOR.p002_MatchOp.OBLANOR_002_081_ReqQueryCheckReadyState make_002_081_ReqQueryCheckReadyState()
	{
		return new OBLANOR.p002_MatchOp.OBLANOR_002_081_ReqQueryCheckReadyState();
	}

	public static OBLANOR.p002_MatchOp.OBLANOR_002_082_ReqCheckReadyConfirm make_002_082_ReqCheckReadyConfirm()
	{
		return new OBLANOR.p002_MatchOp.OBLANOR_002_082_ReqCheckReadyConfirm();
	}
}
