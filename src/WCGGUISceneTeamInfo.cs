/*
 * Two implementations of one team-info data interface. The first reads every value from a dungeon
 * reference object. The second is built from a team config id alone and returns fixed values:
 * house use allowed, race 1000, no preselected actors or heroes, and the read-save team save type.
 */
using System.Collections.Generic;
using UnityEngine;
using ZALSALIO;

public class WCGGUISceneTeamInfoDungeonRef : _IWCGGUISceneTeamInfoData
{
    private WCGDungeonRefObj _m_drDungeonRef;

    public WCGGUISceneTeamInfoDungeonRef(WCGDungeonRefObj _dungeonRef)
    {
        _m_drDungeonRef = _dungeonRef;
    }

    public bool CanUseHouse
    {
        get { return _m_drDungeonRef.can_use_house; }
    }

    public long SelectRace
    {
        get { return _m_drDungeonRef.select_race; }
    }

    public long TeamConfigId
    {
        get { return _m_drDungeonRef.team_config_id; }
    }

    public List<long> SelectedActor
    {
        get { return _m_drDungeonRef.select_actor; }
    }

    public List<long> SelectedHero
    {
        get { return _m_drDungeonRef.select_hero; }
    }

    public EWCGBattleTeamSaveType TeamSaveType
    {
        get { return _m_drDungeonRef.team_save_type; }
    }
}

public class WCGGUISceneTeamInfoDefaultSettingRef : _IWCGGUISceneTeamInfoData 
{
    private long _m_lTeamConfigId;

    public WCGGUISceneTeamInfoDefaultSettingRef(long _teamConfId)
    {
        _m_lTeamConfigId = _teamConfId;
    }

    public bool CanUseHouse
    {
        get { return true; }
    }

    public long SelectRace
    {
        get { return 1000; }
    }

    public long TeamConfigId
    {
        get { return _m_lTeamConfigId; }
    }

    /// <summary>
    /// Returns null rather than an empty list, so callers that read the selection must check for
    /// null.
    /// </summary>
    public List<long> SelectedActor
    {
        get { return null; }
    }

    public List<long> SelectedHero
    {
        // Null as well, matching SelectedActor.
        get { return null; }
    }

    public EWCGBattleTeamSaveType TeamSaveType
    {
        get { return EWCGBattleTeamSaveType.READ_SAVE; }
    }
}
