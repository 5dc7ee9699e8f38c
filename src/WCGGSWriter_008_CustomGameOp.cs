/*
 * Builds the messages for custom team and custom room play. Each static method creates a new
 * OBLANOR p008 object, copies its arguments in through the object's setters and returns it,
 * without sending it or keeping any reference. The methods share no state and can be called in any
 * order. Only the two lineup builders do more than copy: both force a city level of 1, and the
 * list-based one assembles a Common_Lineup from actor and hero ids, each at level 1. Several
 * messages, such as the team info query and start game, carry no fields at all.
 */
using System.Collections.Generic;
public static class WCGGSWriter_008_CustomGameOp {
    /// <summary>
    /// The id goes through setDugeonId as given; no range check happens here, so 0 or a negative id
    /// is passed on unchanged.
    /// </summary>
    public static OBLANOR.p008_CustomGameOpt.OBLANOR_008_001_ReqSetupCustomTeam  make_008_001_ReqSetupCustomTeam (long _dugeonId) {
        OBLANOR.p008_CustomGameOpt.OBLANOR_008_001_ReqSetupCustomTeam req = new OBLANOR.p008_CustomGameOpt.OBLANOR_008_001_ReqSetupCustomTeam();

        req.setDugeonId (_dugeonId);

        return req;
    }

    /// <summary>
    /// The invited player is named by a long uid; no team field is set here.
    /// </summary>
    public static OBLANOR.p008_CustomGameOpt.OBLANOR_008_002_ReqInviteIntoCustomTeam make_008_002_ReqInviteIntoCustomTeam(long _targetUid) {
        OBLANOR.p008_CustomGameOpt.OBLANOR_008_002_ReqInviteIntoCustomTeam req = new OBLANOR.p008_CustomGameOpt.OBLANOR_008_002_ReqInviteIntoCustomTeam();

        req.setTargetUid(_targetUid);

        return req;
    }

    /// <summary>
    /// Reject and accept below take the same team id and set the same field; only the message type
    /// returned differs.
    /// </summary>
    public static OBLANOR.p008_CustomGameOpt.OBLANOR_008_003_ReqRejectJoinCustomTeam make_008_003_ReqRejectJoinCustomTeam(long _teamID) {
        OBLANOR.p008_CustomGameOpt.OBLANOR_008_003_ReqRejectJoinCustomTeam req = new OBLANOR.p008_CustomGameOpt.OBLANOR_008_003_ReqRejectJoinCustomTeam();

        req.setTeamId(_teamID);

        return req;
    }

    public static OBLANOR.p008_CustomGameOpt.OBLANOR_008_004_ReqAcceptJoinCustomTeam make_008_004_ReqAcceptJoinCustomTeam(long _teamID) {
        OBLANOR.p008_CustomGameOpt.OBLANOR_008_004_ReqAcceptJoinCustomTeam req = new OBLANOR.p008_CustomGameOpt.OBLANOR_008_004_ReqAcceptJoinCustomTeam();

        req.setTeamId(_teamID);

        return req;
    }

    /// <summary>
    /// Wraps a lineup the caller has already built; the other overload builds one from id lists
    /// instead.
    /// </summary>
    public static OBLANOR.p008_CustomGameOpt.OBLANOR_008_005_ReqSetCustomTeamLineUp make_008_005_ReqSetCustomTeamLineUp(Common.Common_Lineup _teamSetting) {
        OBLANOR.p008_CustomGameOpt.OBLANOR_008_005_ReqSetCustomTeamLineUp req = new OBLANOR.p008_CustomGameOpt.OBLANOR_008_005_ReqSetCustomTeamLineUp();

        // Whatever city level the passed lineup held is overwritten with 1 on the object passed
        // in, before it is attached to the request.
        _teamSetting.setCityLvl(1);

        req.setLineupInfo(_teamSetting);

        return req;
    }

    /// <summary>
    /// Example: actors [5, 6], house 0, bow tower 9 and heroes [3] give an actor list of 5, 6, 9,
    /// each at level 1, and a hero list holding only 3.
    /// </summary>
    public static OBLANOR.p008_CustomGameOpt.OBLANOR_008_005_ReqSetCustomTeamLineUp make_008_005_ReqSetCustomTeamLineUp(long _raceId, List<long> _actorList,
            List<long> _heroList, long _houseActorId, long _bowTowerActorId, long _teamID) {
        Common.Common_Lineup lineup = new Common.Common_Lineup();
        lineup.setRaceId(_raceId);
        lineup.setCityLvl(1);

        // One variable is reused, but each add call gets a freshly created Common_ActorInfo, so no
        // two entries share an object.
        Common.Common_ActorInfo actor_info = null;

        // A null _actorList or _heroList throws NullReferenceException at its Count; an empty list
        // adds nothing.
        for (int t = 0; t < _actorList.Count; t++) {
            actor_info = new Common.Common_ActorInfo();
            actor_info.setActorId(_actorList[t]);
            actor_info.setLvl(1);

            lineup.addActorList(actor_info);
        }

        // An id of 0 means no house and adds nothing; any other value is appended after the
        // ordinary actors, so the order is actors, then house, then bow tower.
        if (_houseActorId != 0L) {
            actor_info = new Common.Common_ActorInfo();
            actor_info.setActorId(_houseActorId);
            actor_info.setLvl(1);

            lineup.addActorList(actor_info);
        }

        // Same rule as the house: 0 skips the bow tower.
        if (_bowTowerActorId != 0L) {
            actor_info = new Common.Common_ActorInfo();
            actor_info.setActorId(_bowTowerActorId);
            actor_info.setLvl(1);

            lineup.addActorList(actor_info);
        }

        // Heroes go into the separate hero list through addHeroActorList, not into the actor list.
        for (int t = 0; t < _heroList.Count; t++) {
            actor_info = new Common.Common_ActorInfo();
            actor_info.setActorId(_heroList[t]);
            actor_info.setLvl(1);

            lineup.addHeroActorList(actor_info);
        }

        OBLANOR.p008_CustomGameOpt.OBLANOR_008_005_ReqSetCustomTeamLineUp req = new OBLANOR.p008_CustomGameOpt.OBLANOR_008_005_ReqSetCustomTeamLineUp();

        req.setLineupInfo(lineup);

        return req;
    }

    /// <summary>
    /// Like start game and the cancel, agree and reject exchange builders, this message has no
    /// fields to fill.
    /// </summary>
    public static OBLANOR.p008_CustomGameOpt.OBLANOR_008_006_ReqQueryCustomTeamInfo make_008_006_ReqQueryCustomTeamInfo() {
        OBLANOR.p008_CustomGameOpt.OBLANOR_008_006_ReqQueryCustomTeamInfo req = new OBLANOR.p008_CustomGameOpt.OBLANOR_008_006_ReqQueryCustomTeamInfo();

        return req;
    }

    /// <summary>
    /// The slot id is the only field; the kick and exchange builders below take a slot id the same
    /// way.
    /// </summary>
    public static OBLANOR.p008_CustomGameOpt.OBLANOR_008_007_ReqAddCustomTeamRobot make_008_007_ReqAddCustomTeamRobot(int _slotId) {
        OBLANOR.p008_CustomGameOpt.OBLANOR_008_007_ReqAddCustomTeamRobot req = new OBLANOR.p008_CustomGameOpt.OBLANOR_008_007_ReqAddCustomTeamRobot();

        req.setSlotId(_slotId);

        return req;
    }

    /// <returns>The 008 008 request leave custom team.</returns>
    /// <param name="_slotId">队伍的左右方 就是slot id</param>
    public static OBLANOR.p008_CustomGameOpt.OBLANOR_008_008_ReqLeaveCustomTeam make_008_008_ReqLeaveCustomTeam(int _slotId) {
        OBLANOR.p008_CustomGameOpt.OBLANOR_008_008_ReqLeaveCustomTeam req = new OBLANOR.p008_CustomGameOpt.OBLANOR_008_008_ReqLeaveCustomTeam();

        // The setter here is setSlot, while the robot, kick and exchange builders use setSlotId.
        req.setSlot(_slotId);

        return req;
    }

    public static OBLANOR.p008_CustomGameOpt.OBLANOR_008_009_ReqStartCustomGame make_008_009_ReqStartCustomGame() {
        OBLANOR.p008_CustomGameOpt.OBLANOR_008_009_ReqStartCustomGame req = new OBLANOR.p008_CustomGameOpt.OBLANOR_008_009_ReqStartCustomGame();

        return req;
    }

    public static OBLANOR.p008_CustomGameOpt.OBLANOR_008_010_ReqCustomTeamSetReady  make_008_010_ReqCustomTeamSetReady (bool _isReady) {
        OBLANOR.p008_CustomGameOpt.OBLANOR_008_010_ReqCustomTeamSetReady req = new OBLANOR.p008_CustomGameOpt.OBLANOR_008_010_ReqCustomTeamSetReady();

        req.setIsReady(_isReady);

        return req;
    }

    public static OBLANOR.p008_CustomGameOpt.OBLANOR_008_011_ReqKickCustomTeamMember  make_008_011_ReqKickCustomTeamMember (int _slotId) {
        OBLANOR.p008_CustomGameOpt.OBLANOR_008_011_ReqKickCustomTeamMember req = new OBLANOR.p008_CustomGameOpt.OBLANOR_008_011_ReqKickCustomTeamMember();

        req.setSlotId(_slotId);

        return req;
    }

    public static OBLANOR.p008_CustomGameOpt.OBLANOR_008_012_ReqExchangeWithSlot  make_008_012_ReqExchangeWithSlot (int _slotId) {
        OBLANOR.p008_CustomGameOpt.OBLANOR_008_012_ReqExchangeWithSlot req = new OBLANOR.p008_CustomGameOpt.OBLANOR_008_012_ReqExchangeWithSlot();

        req.setSlotId(_slotId);

        return req;
    }

    public static OBLANOR.p008_CustomGameOpt.OBLANOR_008_013_ReqCancelExchangeWithSlot  make_008_013_ReqCancelExchangeWithSlot () {
        OBLANOR.p008_CustomGameOpt.OBLANOR_008_013_ReqCancelExchangeWithSlot req = new OBLANOR.p008_CustomGameOpt.OBLANOR_008_013_ReqCancelExchangeWithSlot();

        return req;
    }

    public static OBLANOR.p008_CustomGameOpt.OBLANOR_008_014_ReqAgreeWithExchang  make_008_014_ReqAgreeWithExchang () {
        OBLANOR.p008_CustomGameOpt.OBLANOR_008_014_ReqAgreeWithExchang req = new OBLANOR.p008_CustomGameOpt.OBLANOR_008_014_ReqAgreeWithExchang();

        return req;
    }

    public static OBLANOR.p008_CustomGameOpt.OBLANOR_008_015_ReqRejectWithExchange  make_008_015_ReqRejectWithExchange () {
        OBLANOR.p008_CustomGameOpt.OBLANOR_008_015_ReqRejectWithExchange req = new OBLANOR.p008_CustomGameOpt.OBLANOR_008_015_ReqRejectWithExchange();

        return req;
    }

    /// <summary>
    /// The difficulty enum is stored as its integer value in the level field, and the race id is
    /// written even when _isRandomRaceId is true.
    /// </summary>
    public static OBLANOR.p008_CustomGameOpt.OBLANOR_008_016_ReqChangeRobotSetting make_008_016_ReqChangeRobotSetting(int _slotId, long _raceId, EWCGDifficulty _type, bool _isRandomRaceId) {
        OBLANOR.p008_CustomGameOpt.OBLANOR_008_016_ReqChangeRobotSetting req = new OBLANOR.p008_CustomGameOpt.OBLANOR_008_016_ReqChangeRobotSetting();

        req.setIsRandomRace(_isRandomRaceId);
        req.setLevel ((int) _type);
        req.setRace(_raceId);
        req.setSlotId(_slotId);

        return req;
    }

    /// <summary>
    /// Returns a new object directly, with no fields set.
    /// </summary>
    public static OBLANOR.p008_CustomGameOpt.OBLANOR_008_017_ReqExitOb make_008_017_ReqExitOb() {
        return new OBLANOR.p008_CustomGameOpt.OBLANOR_008_017_ReqExitOb();
    }

    /// <summary>
    /// The match type travels as its integer value.
    /// </summary>
    public static OBLANOR.p008_CustomGameOpt.OBLANOR_008_018_ReqCustomRoomList make_008_018_ReqCustomRoomList(EWCGCustomMatchType _matchType, int _page) {
        OBLANOR.p008_CustomGameOpt.OBLANOR_008_018_ReqCustomRoomList req = new OBLANOR.p008_CustomGameOpt.OBLANOR_008_018_ReqCustomRoomList();

        req.setType((int)_matchType);
        req.setPage(_page);

        return req;
    }

    /// <summary>
    /// All four values are copied as given, including the password string; no hashing or trimming
    /// is done here.
    /// </summary>
    public static OBLANOR.p008_CustomGameOpt.OBLANOR_008_019_ReqConfigCustomRoom make_008_019_ReqConfigCustomRoom(long _dungeonId, int _minGrade, string _password, bool _isCanOb) {
        OBLANOR.p008_CustomGameOpt.OBLANOR_008_019_ReqConfigCustomRoom req = new OBLANOR.p008_CustomGameOpt.OBLANOR_008_019_ReqConfigCustomRoom();

        req.setDungeonId(_dungeonId);
        req.setMinGrade(_minGrade);
        req.setPassword(_password);
        req.setIsCanOb(_isCanOb);

        return req;
    }

    /// <summary>
    /// The room id goes through setRoomid, while the join builder uses setRoomId.
    /// </summary>
    public static OBLANOR.p008_CustomGameOpt.OBLANOR_008_020_ReqSearchCustomRoom make_008_020_ReqSearchCustomRoom(long _roomId) {
        OBLANOR.p008_CustomGameOpt.OBLANOR_008_020_ReqSearchCustomRoom req = new OBLANOR.p008_CustomGameOpt.OBLANOR_008_020_ReqSearchCustomRoom();

        req.setRoomid(_roomId);

        return req;
    }

    /// <summary>
    /// No room id or password is set: the message has no fields.
    /// </summary>
    public static OBLANOR.p008_CustomGameOpt.OBLANOR_008_021_ReqQuickJoinCustomRoom make_008_021_ReqQuickJoinCustomRoom() {
        return new OBLANOR.p008_CustomGameOpt.OBLANOR_008_021_ReqQuickJoinCustomRoom();
    }

    /// <summary>
    /// Room id and password are copied unchanged, the same way the config builder copies its
    /// password.
    /// </summary>
    public static OBLANOR.p008_CustomGameOpt.OBLANOR_008_022_ReqJoinCustomRoom make_008_022_ReqJoinCustomRoom(long _roomId, string _password) {
        OBLANOR.p008_CustomGameOpt.OBLANOR_008_022_ReqJoinCustomRoom req = new OBLANOR.p008_CustomGameOpt.OBLANOR_008_022_ReqJoinCustomRoom();

        req.setRoomId(_roomId);
        req.setPassword(_password);

        return req;
    }
}
