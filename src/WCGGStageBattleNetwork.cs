/*
 * Builds and runs a battle replay from a room-info message: enterReplayStage looks up the dungeon
 * and creates the stage. It registers one WCGReplayOpponent per room user, with the first user as
 * the current player, and then enters the stage. When the scene has loaded, the map is preloaded,
 * then battle data is readied and the replay UI scene is entered and registered for init
 * callbacks. Most battle notifications are no-ops here, because a replay only shows what happens.
 * The stage does keep a set of extra visible teams whose actors' position views are refreshed
 * whenever that set changes.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using ZALSALIO;

/**
 *@brief 回放对战类
 */
public class WCGGStageBattleReplay : _AWCGGStageBattle
{
    public WCGGStageBattleReplay(long _mapId, long _battleId, float _timeScale, long _music, List<long> _race_sk_skill, int _maxNum, List<WCGSimpleActorInfo> _extraCarryList, bool _check, List<EWCGWndType> _wndTypeList)
        : base(_mapId, _battleId, _timeScale, _music, _race_sk_skill, _maxNum, _extraCarryList, _check, _wndTypeList)
    {
    }

    /// <summary>
    /// Returns null, after logging, when the room's dungeon id has no dungeon entry, so callers
    /// must check the result before use.
    /// </summary>
    public static WCGGStageBattleReplay enterReplayStage(long _battleId, ZALSALIO.p002_MatchOp.ZALSALIO_002_010_RetNormalRoomInfo roomInfo, float _timeScale)
    {
        WCGDungeonRefObj dungeon = WCGSingleton<WCGRefCoreMgr>.instance.dungeonMap.getRef(roomInfo.getDungeonId());
        if (dungeon == null)
        {
            Debug.LogError("Can not find dungeon! dungeon id: " + roomInfo.getDungeonId());
            return null;
        }
        WCGGStageBattleReplay stage = new WCGGStageBattleReplay(dungeon.mapId, _battleId, _timeScale, dungeon.battle_music, dungeon.race_sk_list, dungeon.add_race_sk_num, dungeon.cpt_lvl_extra_carry_list, dungeon.check, dungeon.hide_wnd_type_list);
        // Only index 0 is flagged as the current player, so the order of getUserInfo decides whose
        // view the replay treats as its own.
        for (int i = 0; i < roomInfo.getUserInfo().Count; i++)
        {
            WCGReplayOpponent p = new WCGReplayOpponent(stage, roomInfo.getUserInfo()[i], (0 == i));
            stage.BattleMgr.BattleInfo.RegPlayer(p);
        }

        // Players are registered before enterStage so they already exist when the stage starts
        // loading.
        stage.enterStage();

        return stage;
    }

    public override bool IsReplay
    {
        get { return true; }
    }

    public override bool IsNetwork
    {
        get { return false;} 
    }

    public override bool IsTestBattle
    {
        get { return false; } 
    }

    /// <summary>
    /// Teams whose sight the viewer shows besides the own group's.
    /// </summary>
    private List<WCGBattleTeam> _m_lCanSeeTeamList = new List<WCGBattleTeam>();

    /// <summary>
    /// Membership test only; teams in the own group are not tracked in this list.
    /// </summary>
    public bool isCanSeeTeam(WCGBattleTeam _team)
    {
        return _m_lCanSeeTeamList.Contains(_team);
    }

    /// <summary>
    /// Null entries and teams already in the list are skipped, so a team's views are refreshed only
    /// when it is newly added. For example, passing [A, A, null] when the list is empty adds A once
    /// and refreshes A once.
    /// </summary>
    public void addCanSeeTeam(List<WCGBattleTeam> _teamList)
    {
        for (int i = 0; i < _teamList.Count; i++)
        {
            if (_teamList[i] != null && !_m_lCanSeeTeamList.Contains(_teamList[i]))
            {
                _m_lCanSeeTeamList.Add(_teamList[i]);
                _refreshTeamView(_teamList[i]);
            }
        }
    }

    public void removeCanSeeTeam(List<WCGBattleTeam> _teamList)
    {
        for (int i = 0; i < _teamList.Count; i++)
        {
            // Remove returns false for teams not in the list, so only teams that actually left the
            // list have their views refreshed.
            if (_teamList[i] != null && _m_lCanSeeTeamList.Remove(_teamList[i]))
            {
                _refreshTeamView(_teamList[i]);
            }
        }
    }

    /// <summary>
    /// Refreshes each actor's position view so it re-renders against the current can-see list.
    /// </summary>
    private void _refreshTeamView(WCGBattleTeam _team)
    {
        for (int i = 0; i < _team.ActorMgr.Count; i++)
        {
            _team.ActorMgr[i].PosMechine.refreshPosView();
        }
    }
    
    public override void Defeat(int _groupId, long _timeline)
    {
        _m_sBattleMgr.Defeat(_groupId, _timeline);
    }

    public override void Draw(long _timeline)
    {
        _m_sBattleMgr.Draw(_timeline);
    }

    /// <summary>
    /// The settlement scene is entered directly, with no result object and no server commit.
    /// </summary>
    public override void doLocalBattleEnd()
    {
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBattleSettlement>.instance.enterScene();
    }

    public override void doServerBattleEnd(List<int> _winGroupIds)
    {
    }

    public override void onTimeLineError()
    {
        // no operation
    }

    public override void onCameraPosChg()
    {
        WCGGGUIWndBattle.instance.SetBattleMiniMapVisualBoxPosV3(WCGCameraController.instance.curFocusPos);
        WCGSingleton<WCGCreateBuilding>.instance.RefreshBuilding();
        WCGSingleton<WCGUseSkill>.instance.RefreshSkill();
        WCGSingleton<WCGUseHeroSkill>.instance.RefreshSkillPos();
    }

    public override void onEnterBattleUIState(BattleUIState _battleUIState)
    {
        //no operation
    }

    public override void onExitBattleUIState(BattleUIState _battleUIState)
    {
        //no operation
    }

    public override void onActorKilled(WCGActorLogic _killer, WCGActorLogic _deader)
    {
		// no operation
    }

    public override void onActorInjuried(WCGActorLogic _caster, WCGActorLogic _instance)
    {
        //no operation
    }

	public override void onActorOperationComplete(WCGActorLogic _caster, WCGActorOperation _operation, long _timeline)
	{
		// no operation
	}
    
    /// <summary>
    /// Only gold and rough resources produce a floating tip; every other resource type is ignored.
    /// </summary>
    public override void onShowResourceInfo(EWCGResourceTipType _tipType, EWCGResouceType _type, int _value, float _x, float _y, float _z, long _timeline)
    {
        Vector3 pos;
        pos.x = _x;
        pos.y = _y;
        pos.z = _z;

        if (EWCGResouceType.GOLD == _type || EWCGResouceType.ROUGH == _type)
        {
            WCGGGUIWndBloodNoOp.instance.showResourceInfo(_tipType, pos, _type, _value.ToString(), _timeline);
        }
    }

    public override void showSpeciHurtInfo(EWCGSpecialHurtTipType _tipType, string _showTip, float _x, float _y, float _z)
    {
        Vector3 pos;
        pos.x = _x;
        pos.y = _y;
        pos.z = _z;

        // When no tip text is given, the text is looked up by the key "#*" followed by the enum
        // name, so a tip type named X reads the key "#*X".
        WCGGGUIWndBloodNoOp.instance.showSpecialHurtInfo(_tipType, pos, (null == _showTip) ? WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*" + _tipType) : _showTip);
    }

    public override void showMiniMapNoticeInfo(Vector3 _worldPos, EWCGMiniMapNoticeType _noticeType)
    {
        //no operation
    }

    public override void showMiniMapRemarkInfo(Vector3 _worldPos, EWCGMapRemark _remarkType)
    {
        //no operation
    }

    public override void showRaceFaceInfo(int _groupId, long _faceId, WCGRaceRefObj _raceRef)
    {
        //no operatin
    }

    public override void onAddOperation(_AWCGTeamSchOpInfo _opInfo)
    {
        //no operation
    }

    public override void onRemoveOperation(_AWCGTeamSchOpInfo _opInfo)
    {
        //no operation
    }

    public override void DoPlayerOperation(_AWCGPlayerOperation _operation)
    {
    }

    public override void noticeBuildingBuildFail(long _buildingActorId)
    {
        //no operation
    }

    public override void noticeResNotEnough()
    {
        //no operation
    }

    public override void noticeResNotEnough(EWCGResouceType _resType)
    {
        //no operation
    }

    public override void noticeTextInfo(string _info)
    {
        WCGGGUIWndBattleTips.instance.showTextInfo(_info);
    }

    public override void noticePopulationNotEnough()
    {
        //no operation
    }

    public override void onConfirmBuilding(WCGActorRefObj _buildingRef, WCGActorLevel _buildingLevel)
    {
        //no operation
    }

    public override void onTick()
    {
        // A replay's tick only updates the remaining time shown on the replay top bar.
        WCGGGUIWndReplayTopBar.instance.RemainingTimeChg();
    }

    public override void onTimerCheck()
    {
        //no operation
    }

    public override void QuitBattle()
    {
        // The main stage is entered through a queued mono task rather than by a direct call from
        // inside the battle stage.
        FaceCameraMgr.instance.reset();

        ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(WCGGStageMain.instance.enterStage));
	}

    public override void Victory(int _groupId, long _timeline)
    {
        _m_sBattleMgr.Victory(_groupId, _timeline);
    }

    protected override void _onBeginBattle()
    {
        // Calls enterSeePoint with false for every cell of the mapWidth by mapLength grid before
        // the replay controls are set up.
        for (int i = 0; i < BattleMgr.Map.mapWidth; i++ )
        {
            for (int j = 0; j < BattleMgr.Map.mapLength; ++ j)
            {
                BattleMgr.Map.enterSeePoint(i, j, false);
            }
        }

        // The replay operation manager is initialised and stale recorded player operations are
        // cleared before the normal operation state is set.
        WCGSingleton<WCGGGUIBattleReplayOpMgr>.instance.init();
        WCGBattlePlayerOperationRecordMgr.instance.clear();
        SetOperationState(new NormalStageOp());
    }

    protected override void _afterBeginBattle()
    {
    }

    protected override void _onClearBattleRes()
    {
    }

    protected override void _onTDSCeneLoaded()
    {
        // _onPreLoadDone runs only once map preloading has finished.
        _m_sBattleMgr.PreloadMgr.PreloadMap(_onPreLoadDone);
    }
    protected void _onPreLoadDone()
    {
        // Battle data must be ready before the UI scene is entered, because the scene's init
        // delegates refresh from it.
        readyBattleData();

        WCGGGUIWndBlood.instance.scaleWnd(WCGCameraController.instance.inverseProportion);
        WCGGGUIWndBloodNoOp.instance.scaleWnd(WCGCameraController.instance.inverseProportion);


        //进入场景，Scene初始化完毕后 对局开始倒计时
        _ATWCGBasicUIScene<WCGGUISceneReplay>.instance.enterScene();

        //Scene初始化完毕后 对局进入初始状态
        _ATWCGBasicUIScene<WCGGUISceneReplay>.instance.regInitDelegate(this.setStageInited);
        // The delegates run in registration order: the stage is marked inited before the scene
        // refreshes its info.
        _ATWCGBasicUIScene<WCGGUISceneReplay>.instance.regInitDelegate(_ATWCGBasicUIScene<WCGGUISceneReplay>.instance.refreshSceneInfo);
    }

    public override void onRemoveRecOperation(Actor3DRecOpInfo _opInfo)
    {
        //no operation
    }

    public override void onActorOperationCancel(WCGActorLogic _caster, WCGActorOperation _operation)
    {
        // no operation
    }

    public override void onAddResources(WCGBattleTeam _team, EWCGResouceType _type, float _value, WCGResourceSourcesType _sourceType)
    {
        // Resource income is still recorded for each team, so the post-battle data analysis is
        // filled during a replay.
        _team.DataAnalysisMgr.addResourceSourceData(_type, _value, _sourceType);
    }

    public override void onResourcesWaste(WCGBattleTeam _team, EWCGResouceType _type, float _value)
    {
        _team.DataAnalysisMgr.addWasteResData(_type, _value);
    }
}

public class WCGReplayOpponent : _AWCGOpponent
{
	private string _m_sPlayerName = string.Empty;
	private WCGGTextureIndex _m_tPlayerIcon;
	private int _m_iPlayerScore;
	private int _m_iPlayerLikesNum;
	private WCGGTextureIndex _m_sPlayerRankPic;
	private bool _m_bIsCurPlayer;

    public WCGReplayOpponent(_AWCGGStageBattle _battleStage, ZALSALIO.p002_MatchOp.ZALSALIO_002_010_NormalRoomUserInfo _normalRoomPlayerInfo, bool _isCurPlayer)
        : base(_battleStage.BattleMgr.MapRef, _normalRoomPlayerInfo.getLineupInfo().getRaceId(), _normalRoomPlayerInfo.getLineupInfo().getCityLvl(), _normalRoomPlayerInfo.getGroupId(), _normalRoomPlayerInfo.getLineupInfo().getActorList(), _normalRoomPlayerInfo.getLineupInfo().getHeroActorList(), _normalRoomPlayerInfo.getIsAI(), (EWCGDifficulty)_normalRoomPlayerInfo.getAiLevel(), 0)
    {
        _m_lUid = _normalRoomPlayerInfo.getUid();
        _m_sPlayerName = _normalRoomPlayerInfo.getCname();
        _m_bIsCurPlayer = _isCurPlayer;

        // AI players with icon id 0 get a default robot icon chosen by AI level; every other
        // player's icon is looked up in the player-icon table.
        if (_normalRoomPlayerInfo.getIsAI() && 0 == _normalRoomPlayerInfo.getIcon())
        {
            List<WCGGTextureIndex> defaultRobotIconList = WCGSingleton<WCGRefCoreMgr>.instance.general.robot_icon_list;
            // AI level 1 maps to the first robot icon. A level beyond the list uses the last icon:
            // with 3 icons and level 5, index 4 is out of range, so icon index 2 is used.
            int index = _normalRoomPlayerInfo.getAiLevel() - 1;
            // When the robot icon list is null or empty, the icon stays unset.
            if (null != defaultRobotIconList && 0 < defaultRobotIconList.Count)
            {
                if (index >= defaultRobotIconList.Count)
                {
                    _m_tPlayerIcon = defaultRobotIconList[defaultRobotIconList.Count - 1];
                }
                else
                {
                    _m_tPlayerIcon = defaultRobotIconList[index];
                }
            }
        }
        else
        {
            WCGPlayerIconRefObj icon = WCGSingleton<WCGRefCoreMgr>.instance.playerIconMap.getRef(_normalRoomPlayerInfo.getIcon());
            if (null != icon)
            {
                _m_tPlayerIcon = icon.texIcon;
            }
            else
            {
                // An icon id missing from the table is logged and leaves the head picture unset.
                Debug.LogError("服务器下发的玩家头像id在静态表查找不到数据." + _normalRoomPlayerInfo.getIcon());
            }
        }
    }

    public override bool isCurPlayer
    {
        get
        {
            // Fixed at construction from the room order; true only for the first room user.
            return _m_bIsCurPlayer;
        }
    }

    public override WCGGTextureIndex playerHeadPic
    {
        get
        {
            return _m_tPlayerIcon;
        }
    }

    public override string playerName
    {
        get
        {
            return _m_sPlayerName;
        }
    }

    /// <summary>
    /// The score defaults to 0 and is set only from outside through this setter.
    /// </summary>
    public int playerScore
    {
        get
        {
            return _m_iPlayerScore;
        }
        set
        {
            _m_iPlayerScore = value;
        }
    }

    public int playerLikesNum
    {
        get
        {
            return _m_iPlayerLikesNum;
        }
    }

    public override WCGGTextureIndex playerRankPic
    {
        get
        {
            return _m_sPlayerRankPic;
        }

    }
}
