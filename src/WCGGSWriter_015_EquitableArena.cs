/*
 * Static builders for equitable arena request messages in OBLANOR.p015_EquitableArenaOp. Most copy
 * one int argument into the message. make_006_ReqSetEquitableArenaTeamLineup also assembles a
 * Common.Common_Lineup, reading card levels from the shared WCGCardInfoMgr singleton, so its
 * result depends on which cards that manager currently knows.
 */
using UnityEngine;
using System.Collections.Generic;
public static class WCGGSWriter_015_EquitableArena
{
    public static OBLANOR.p015_EquitableArenaOp.OBLANOR_015_001_ReqQueryEquitableArenaInfo make_001_ReqQueryEquitableArenaInfo()
    {
        OBLANOR.p015_EquitableArenaOp.OBLANOR_015_001_ReqQueryEquitableArenaInfo _msg = new OBLANOR.p015_EquitableArenaOp.OBLANOR_015_001_ReqQueryEquitableArenaInfo();
        return _msg;
    }

    /// <summary>
    /// The value is written with setPhase, even though the parameter is named _phasePrize.
    /// </summary>
    public static OBLANOR.p015_EquitableArenaOp.OBLANOR_015_002_ReqPickUpEquitableArenaPhasePrize make_002_ReqPickUpEquitableArenaPhasePrize(int _phasePrize)
    {
        OBLANOR.p015_EquitableArenaOp.OBLANOR_015_002_ReqPickUpEquitableArenaPhasePrize _msg = new OBLANOR.p015_EquitableArenaOp.OBLANOR_015_002_ReqPickUpEquitableArenaPhasePrize();
        _msg.setPhase(_phasePrize);
        return _msg;
    }

    /// <summary>
    /// The arena type is the only field set; 003, 004, 005 and 010 all take it as an int.
    /// </summary>
    public static OBLANOR.p015_EquitableArenaOp.OBLANOR_015_003_ReqPickUpEquitableArenaBalanceBox make_003_ReqPickUpEquitableArenaBalanceBox(int _arenaType)
    {
        OBLANOR.p015_EquitableArenaOp.OBLANOR_015_003_ReqPickUpEquitableArenaBalanceBox _msg = new OBLANOR.p015_EquitableArenaOp.OBLANOR_015_003_ReqPickUpEquitableArenaBalanceBox();
        _msg.setArenaType(_arenaType);
        return _msg;
    }

    public static OBLANOR.p015_EquitableArenaOp.OBLANOR_015_004_ReqOpenNewEquitableArena make_004_ReqOpenNewEquitableArena(int _arenaType)
    {
        OBLANOR.p015_EquitableArenaOp.OBLANOR_015_004_ReqOpenNewEquitableArena _msg = new OBLANOR.p015_EquitableArenaOp.OBLANOR_015_004_ReqOpenNewEquitableArena();
        _msg.setArenaType(_arenaType);
        return _msg;
    }

    public static OBLANOR.p015_EquitableArenaOp.OBLANOR_015_005_ReqJoinEquitableArenaMatch make_005_ReqJoinEquitableArenaMatch(int _arenaType)
    {
        OBLANOR.p015_EquitableArenaOp.OBLANOR_015_005_ReqJoinEquitableArenaMatch _msg = new OBLANOR.p015_EquitableArenaOp.OBLANOR_015_005_ReqJoinEquitableArenaMatch();
        _msg.setArenaType(_arenaType);
        return _msg;
    }

    /// <summary>
    /// _actorList and _heroList must not be null, because their Count is read directly.
    /// </summary>
    public static OBLANOR.p015_EquitableArenaOp.OBLANOR_015_006_ReqSetEquitableArenaTeamLineup make_006_ReqSetEquitableArenaTeamLineup(long _teamConfigID, long _raceId, List<long> _actorList, List<long> _heroList, long _houseActorId)
    {
        OBLANOR.p015_EquitableArenaOp.OBLANOR_015_006_ReqSetEquitableArenaTeamLineup _msg = new OBLANOR.p015_EquitableArenaOp.OBLANOR_015_006_ReqSetEquitableArenaTeamLineup();
        // The lineup is built from scratch: the race id comes from the caller, and the city level
        // is always set to 1.
        Common.Common_Lineup lineupInfo = new Common.Common_Lineup();
        lineupInfo.setRaceId(_raceId);
        lineupInfo.setCityLvl(1);

        Common.Common_ActorInfo actorInfo = null;
        WCGCardInfo cardInfo = null;
        long serverId = 0;
        // Each actor id is looked up in WCGCardInfoMgr, and ids without card info are skipped
        // silently. Example: ids [11, 12, 13], where 12 has no card info, give two actors whose
        // levels come from cards 11 and 13.
        for (int i = 0; i < _actorList.Count; ++i)
        {
            serverId = _actorList[i];
            cardInfo = WCGSingleton<WCGCardInfoMgr>.instance.getCardInfo(serverId);
            if (null == cardInfo)
                continue;

            actorInfo = new Common.Common_ActorInfo();
            actorInfo.setActorId(serverId);
            actorInfo.setLvl(cardInfo.cardLevel);
            lineupInfo.addActorList(actorInfo);
        }
        // A nonzero _houseActorId is appended after the looked-up actors, with level fixed at 1
        // and no card lookup; zero adds nothing.
        if (0 != _houseActorId)
        {
            actorInfo = new Common.Common_ActorInfo();
            actorInfo.setActorId(_houseActorId);
            actorInfo.setLvl(1);
            lineupInfo.addActorList(actorInfo);
        }

        // Heroes follow the same lookup-and-skip rule, but go into the separate hero actor list.
        for (int i = 0; i < _heroList.Count; ++i)
        {
            serverId = _heroList[i];
            cardInfo = WCGSingleton<WCGCardInfoMgr>.instance.getCardInfo(serverId);
            if (null == cardInfo)
                continue;

            actorInfo = new Common.Common_ActorInfo();
            actorInfo.setActorId(serverId);
            actorInfo.setLvl(cardInfo.cardLevel);
            lineupInfo.addHeroActorList(actorInfo);
        }
        // The lineup and the team config id end up on the same message; only the lineup is built
        // here.
        _msg.setLineupInfo(lineupInfo);

        _msg.setTeamConfigID(_teamConfigID);
        return _msg;
    }

    public static OBLANOR.p015_EquitableArenaOp.OBLANOR_015_007_ReqConfirmEquitableArenaReady make_007_ReqConfirmEquitableArenaReady()
    {
        OBLANOR.p015_EquitableArenaOp.OBLANOR_015_007_ReqConfirmEquitableArenaReady _msg = new OBLANOR.p015_EquitableArenaOp.OBLANOR_015_007_ReqConfirmEquitableArenaReady();
        return _msg;
    }
    
    public static OBLANOR.p015_EquitableArenaOp.OBLANOR_015_008_ReqQueryEquitableArenaConfirmingInfo make_008_ReqQueryEquitableArenaConfirmingInfo()
    {
        OBLANOR.p015_EquitableArenaOp.OBLANOR_015_008_ReqQueryEquitableArenaConfirmingInfo _msg = new OBLANOR.p015_EquitableArenaOp.OBLANOR_015_008_ReqQueryEquitableArenaConfirmingInfo();
        return _msg;
    }

    public static OBLANOR.p015_EquitableArenaOp.OBLANOR_015_010_ReqQueryEquitableArenaInfoOfType make_010_ReqQueryEquitableArenaInfoOfType(int _arenaType)
    {
        OBLANOR.p015_EquitableArenaOp.OBLANOR_015_010_ReqQueryEquitableArenaInfoOfType _msg = new OBLANOR.p015_EquitableArenaOp.OBLANOR_015_010_ReqQueryEquitableArenaInfoOfType();
        _msg.setArenaType(_arenaType);
        return _msg;
    }
}
