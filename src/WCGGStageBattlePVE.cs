/*
 * Runs a single-player battle. The constructor builds the local player's lineup, with every actor
 * at level 1 plus the house and bow tower, and registers it together with any AI opponents.
 * enterBattleStage constructs the stage and enters it. When the scene has loaded, the map is
 * preloaded, then data is readied, units are initialised, the battle begins and the battle UI
 * scene is entered. After the battle begins, one WCGAutoBattle is created for each AI team. onTick
 * drives them once per tick, and chgAB and chgABState let triggers swap or pause them. At a local
 * battle end they are destroyed before the result is shown and the battle is committed.
 */
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;
using Common;
/**
 *@brief 单机对战类
 */
public class WCGGStageBattlePVE : _AWCGGStageBattle
{
    /// <summary>
    /// Holds the auto-battle controllers for AI teams, filled in _afterBeginBattle and emptied in
    /// doLocalBattleEnd.
    /// </summary>
    List<WCGAutoBattle> _m_lAutoBattleList = new List<WCGAutoBattle>();
    public WCGGStageBattlePVE(long _mapId, long _raceId, List<long> _actorIds, List<long> _heroIds, long _houseActorId, long _bowTowerActorId, float _timeScale, long _music, List<long> _race_sk_list, int _maxNum, List<WCGSimpleActorInfo> _extraCarryLisxt, bool _check, List<EWCGWndType> _wndTypeList, int _groupID = 0, List<PVEAiPlayerInfo> _aiList = null)
        : base(_mapId, 0, _timeScale, _music, _race_sk_list, _maxNum, _extraCarryLisxt, _check, _wndTypeList)
    {
        _AWCGOpponent player;

        // The lineup is the given actors followed by the house and then the bow tower, all at
        // level 1. For example, actor ids {a, b} produce [a, b, house, bowTower].
        List<Common_ActorInfo>  actorIdList = new List<Common_ActorInfo>();
        for (int i = 0; i < _actorIds.Count; i++)
        {
            Common_ActorInfo actorInfo = new Common_ActorInfo();
            actorInfo.setActorId(_actorIds[i]);
            actorInfo.setLvl(1);
            actorIdList.Add(actorInfo);
        }
        {
            Common_ActorInfo actorInfo = new Common_ActorInfo();
            actorInfo.setActorId(_houseActorId);
            actorInfo.setLvl(1);
            actorIdList.Add(actorInfo);
        }
        {
            Common_ActorInfo actorInfo = new Common_ActorInfo();
            actorInfo.setActorId(_bowTowerActorId);
            actorInfo.setLvl(1);
            actorIdList.Add(actorInfo);
        }
        List<Common_ActorInfo> actorHeroIdList = new List<Common_ActorInfo>();
        for (int i = 0; i < _heroIds.Count; i++)
        {
            Common_ActorInfo heroActorInfo = new Common_ActorInfo();
            heroActorInfo.setActorId(_heroIds[i]);
            heroActorInfo.setLvl(1);
            actorHeroIdList.Add(heroActorInfo);
        }

        // A group id of 0 means the map's first player group is used for the local player.
        player = new WCGPVEOpponent(this, _groupID == 0 ? _m_sBattleMgr.MapRef.player_group_list[0] : _groupID, _raceId, actorIdList, actorHeroIdList, false, EWCGDifficulty.NONE, 0);
        _m_sBattleMgr.BattleInfo.RegPlayer(player);

        // With no AI list, only the local player is registered.
        if (null == _aiList) return;

        //注册ai
        for (int i = 0; i < _aiList.Count; i++)
        {
            PVEAiPlayerInfo _aiInfo = _aiList[i];
            // Null AI entries are skipped, so the registered players can be fewer than the list's
            // count.
            if (null == _aiInfo) continue;

            // AI players use their own group, lineup, difficulty, auto-battle id and uid from the
            // info entry.
            player = new WCGPVEOpponent(this, _aiInfo.GroupID, _aiInfo.RaceID, _aiInfo.ActorList, _aiInfo.HeroList, true, _aiInfo.Difficulty, _aiInfo.AutoBattleID, _aiInfo.Uid);
            _m_sBattleMgr.BattleInfo.RegPlayer(player);
        }
    }

    public static WCGGStageBattlePVE enterBattleStage(long _mapId, WCGBattleTeamInfo _teamInfo, WCGDungeonRefObj _dungeon, List<WCGSimpleActorInfo> _extraCarryLisxt, int _groupID = 0, List<PVEAiPlayerInfo> _pveAIPlayerInfoList = null)
    {
        // Convenience overload that unpacks the team info and the dungeon's settings into the full
        // overload.
        return enterBattleStage(_mapId, _teamInfo.RaceId, _teamInfo.ActorIds, _teamInfo.HeroIds, _teamInfo.HouseActorId, _teamInfo.BowTowerActorId, _dungeon.time_scale, _dungeon.battle_music, _dungeon.race_sk_list, _dungeon.add_race_sk_num, _extraCarryLisxt, _dungeon.check, _dungeon.hide_wnd_type_list, _groupID, _pveAIPlayerInfoList);
    }

    public static WCGGStageBattlePVE enterBattleStage(long _mapId, long _raceId, List<long> _actorIds, List<long> _heroIds, long _houseActorId, long _bowTowerActorId, float _timeScale, long _music, List<long> _race_sk_list, int _maxNum, List<WCGSimpleActorInfo> _extraCarryLisxt, bool _check, List<EWCGWndType> _wndTypeList, int _groupID = 0, List<PVEAiPlayerInfo> _pveAIPlayerInfoList = null)
    {
        WCGGStageBattlePVE stage = new WCGGStageBattlePVE(_mapId, _raceId, _actorIds, _heroIds, _houseActorId, _bowTowerActorId, _timeScale, _music, _race_sk_list, _maxNum, _extraCarryLisxt, _check, _wndTypeList, _groupID, _pveAIPlayerInfoList);
        // Players are already registered by the constructor before the stage is entered.
        stage.enterStage();

        return stage;
    }

    public override bool IsReplay
    {
        get { return false; }
    }

    public override bool IsNetwork
    {
        get { return false; }
    }

    public override bool IsTestBattle
    {
        get { return false; }
    }
    
    public override void Defeat(int _groupId, long _timeline)
    {
        _m_sBattleMgr.Defeat(_groupId, _timeline);
    }

    public override void Draw(long _timeline)
    {
        _m_sBattleMgr.Draw(_timeline);
    }

    public override void QuitBattle()
    {
        FaceCameraMgr.instance.reset();

        //卸载资源
        WCGBattlePlayerOperationRecordMgr.instance.outPutPlayerOperationInfo();
        WCGBattlePlayerOperationRecordMgr.instance.clear();
        ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(WCGGStageMain.instance.enterStage));

        // Resets the recommended-operation data only after the return to the main stage has been
        // queued.
        WCGBattleTeamRecOpMgr.instance.resetData();
    }

    public override void Victory(int _groupId, long _timeline)
    {
        _m_sBattleMgr.Victory(_groupId, _timeline);
    }

    protected override void _onBeginBattle()
    {
        // Clears any operation records left over so that recording starts fresh for this battle.
        WCGBattlePlayerOperationRecordMgr.instance.clear();

        // Starts a camera orthographic-size transition with the arguments -3, 2 and 0.5.
        WCGCameraController.instance.chgCameraOrthogrphicSizeTransMoveTo(-3.0f, 2.0f, 0.5f);

        SetOperationState(new NormalStageOp());
    }

    protected override void _afterBeginBattle()
    {
        // AI controllers are created only after the battle has begun, because teams and their
        // players exist only then.
        for (int i = 0; i < BattleMgr.Count; ++i )
        {
            if (BattleMgr[i].Player != null && BattleMgr[i].Player.IsAi)
            {
                WCGAutoBattle autoAI = new WCGAutoBattle();
                // The auto-battle definition comes from the preload manager by the player's
                // AutoBattleID.
                if (!autoAI.init(BattleMgr[i], _AWCGGStageBattle.instance.BattleMgr.PreloadMgr.GetABRef(BattleMgr[i].Player.AutoBattleID)))
                {
                    Debug.LogError("autoBattle ai init error! autoBattleID :" + BattleMgr[i].Player.AutoBattleID);
                    // A team whose init fails is not added, so it gets no deal() calls and that AI
                    // stays idle.
                    continue;
                }

                _m_lAutoBattleList.Add(autoAI);
            }
        }
    }

    /// <summary>
    /// AI触发: the team's auto battle runs another AB (one that is not preloaded is logged and the old one goes on)
    /// </summary>
    public void chgAB(WCGBattleTeam _team, int _abId)
    {
        // Find returns the first controller bound to the team; a team without one is left
        // unchanged.
        WCGAutoBattle autoAI = _m_lAutoBattleList.Find(_ab => _ab.Team == _team);
        if (autoAI != null && !autoAI.init(_team, BattleMgr.PreloadMgr.GetABRef(_abId)))
        {
            Debug.LogError("autoBattle ai init error! autoBattleID :" + _abId);
        }
    }

    /// <summary>
    /// AI触发: true runs the team's auto battle, false pauses it
    /// </summary>
    public void chgABState(WCGBattleTeam _team, bool _state)
    {
        // Teams without an auto-battle controller are ignored.
        WCGAutoBattle autoAI = _m_lAutoBattleList.Find(_ab => _ab.Team == _team);
        if (autoAI != null)
        {
            // The flag is inverted because the controller stores a pause flag, not a running flag.
            autoAI.Pause = !_state;
        }
    }

    protected override void _onClearBattleRes()
    {
        WCGSingleton<WCGCreateBuilding>.instance.clearSelect();
    }

    /// <summary>
    /// Runs every battle tick: windows refresh first, then button input is checked and scheduled
    /// operations are ticked, and finally each AI controller deals once.
    /// </summary>
    public override void onTick()
    {
        WCGGGUIWndBattleBar.instance.refreshWnd();

        WCGGGUIWndBloodNoOp.instance.refreshWnd();

        WCGGGUIWndBattleTopBar.instance.RemainingTimeChg();

        WCGGGUIWndBattlePreOperationBar.instance.RefreWnd();
        WCGGGUIWndBattleRecOperationBar.instance.RefreWnd();


        WCGBattlePlayerOperationRecordMgr.instance.checkBtnInput();
        WCGBattleTeamSchOpMgr.instance.Tick();

        WCGGGUIWndBattleMenu.instance.refreshSurrenderCDTime();

        for (int i = 0; i < _m_lAutoBattleList.Count; i++)
        {
            _m_lAutoBattleList[i].deal();
        }
    }

    public override void onTimerCheck()
    {
        WCGGGUIWndBattleTagGrid.instance.updateUpTips();
    }

    public override void onConfirmBuilding(WCGActorRefObj _buildingRef, WCGActorLevel _buildingLevel)
    {
        WCGGGUIWndBattleBar.instance.onConfirmBuilding(_buildingRef, _buildingLevel);
    }

    protected override void _onTDSCeneLoaded()
    {
        _m_sBattleMgr.PreloadMgr.PreloadMap(_onPreLoadDone);
    }

    protected void _onPreLoadDone()
    {
        // Data is readied and units initialised before beginBattle, which is given 1000.
        readyBattleData();
        initBattleUnit();

        beginBattle(1000L);

        WCGGGUIWndBlood.instance.scaleWnd(WCGCameraController.instance.inverseProportion);
        WCGGGUIWndBloodNoOp.instance.scaleWnd(WCGCameraController.instance.inverseProportion);

        //进入场景，Scene初始化完毕后 对局开始倒计时
        _ATWCGBasicUIScene<WCGGUISceneBattle>.instance.enterScene();
        //Scene初始化完毕后 对局进入初始状态
        _ATWCGBasicUIScene<WCGGUISceneBattle>.instance.regInitDelegate(this.setStageInited);
        // The init delegates run in order: the stage is marked inited, then the scene refreshes
        // its info.
        _ATWCGBasicUIScene<WCGGUISceneBattle>.instance.regInitDelegate(_ATWCGBasicUIScene<WCGGUISceneBattle>.instance.refreshSceneInfo);
    }

    public override void DoPlayerOperation(_AWCGPlayerOperation _operation)
    {
        // Player operations run immediately at the battle manager's next logic time, with no
        // network round trip.
        _operation.Do(_m_sBattleMgr._nextLogicTimeMS);
    }

    public override void doLocalBattleEnd()
    {
        // AI controllers are destroyed and the list emptied so that no further deal() calls happen
        // after the end.
        for (int i = 0; i < _m_lAutoBattleList.Count; i++)
        {
            _m_lAutoBattleList[i].destroy();
        }
        _m_lAutoBattleList.Clear();

        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBattleSettlement>.instance.showBattleResult(new WCGBattleResult());

        // Commits the local team's state and the battle's process time, both cast to int.
        WCGSingleton<WCGPVEInfoMgr>.instance.commitPVEBattle((int)_AWCGGStageBattle.instance.BattleMgr.SelfTeam.TeamState, (int)_AWCGGStageBattle.instance.BattleMgr.battleProcessTime);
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

    public override void onActorKilled(WCGActorLogic _killer, WCGActorLogic _beHiter)
    {
        // Kills with an unknown killer or victim are ignored.
        if (null == _killer || null == _beHiter) return;

        // Only actors whose reference enables kill notification produce a tip.
        if (_beHiter.ActorRef.kill_notification)
        {
            _AWCGOpponent beHiterPlayer = _beHiter.BelongTeam.Player;
            _AWCGOpponent killerPlayer = _killer.BelongTeam.Player;
            // Both teams need a player, because the tip shows both head pictures.
            if (null == beHiterPlayer || null == killerPlayer) return;

            // The unit type is checked before the general building type, so towers and cities get
            // their own tips rather than the normal building tip.
            if (_beHiter.ActorRef.actor_unit_type == EWCGActorUnitType.TOWER_BUILDING)
            {
                WCGGGUIWndBattleAnimTips.instance.showTowerBeDestory(killerPlayer.playerHeadPic, beHiterPlayer.playerHeadPic);
            }
            else if (_beHiter.ActorRef.actor_unit_type == EWCGActorUnitType.CITY)
            {
                WCGGGUIWndBattleAnimTips.instance.showBaseBeDestroy(killerPlayer.playerHeadPic, beHiterPlayer.playerHeadPic);
            }
            else if (_beHiter.ActorRef.actor_type == EWCGActorType.BUILDING)
            {
                WCGGGUIWndBattleAnimTips.instance.showNormalBuildBeDestroy(killerPlayer.playerHeadPic, beHiterPlayer.playerHeadPic);
            }
        }
    }

    public override void onActorInjuried(WCGActorLogic _caster, WCGActorLogic _instance)
    {
        //no operation
    }

	public override void onActorOperationComplete(WCGActorLogic _caster, WCGActorOperation _operation, long _timeline)
	{
		// Forwards completion to the tech tree, the recommended-operation bar and the
		// recommended-operation manager, in that order.
		WCGGGUIWndBattleTechnologyTrees.instance.onActorOperationComplete(_caster, _operation);
		WCGGGUIWndBattleRecOperationBar.instance.onActorOperationComplete(_caster, _operation, _timeline);
		WCGBattleTeamRecOpMgr.instance.onActorOperationComplete(_caster, _operation);
    }

    public override void onShowResourceInfo(EWCGResourceTipType _tipType, EWCGResouceType _resType, int _value, float _x, float _y, float _z, long _timeline)
    {
        Vector3 pos;
        pos.x = _x;
        pos.y = _y;
        pos.z = _z;

        // Only gold and rough resources show a floating tip.
        if (EWCGResouceType.GOLD == _resType || EWCGResouceType.ROUGH == _resType)
        {
            WCGGGUIWndBloodNoOp.instance.showResourceInfo(_tipType, pos, _resType, _value.ToString(), _timeline);
        }
    }

    public override void showSpeciHurtInfo(EWCGSpecialHurtTipType _tipType, string _showTip, float _x, float _y, float _z)
    {
        Vector3 pos;
        pos.x = _x;
        pos.y = _y;
        pos.z = _z;

        // A null tip falls back to the translated text for the key "#*" followed by the tip type's
        // enum name.
        WCGGGUIWndBloodNoOp.instance.showSpecialHurtInfo(_tipType, pos, (null == _showTip) ? WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*" + _tipType) : _showTip);
    }

    public override void showMiniMapNoticeInfo(Vector3 _worldPos, EWCGMiniMapNoticeType _noticeType)
    {
        WCGGGUIWndBattle.instance.miniMap.showMiniMapNotice(_worldPos, _noticeType);
    }

    public override void showMiniMapRemarkInfo(Vector3 _worldPos, EWCGMapRemark _remarkType)
    {
        WCGGGUIWndBattle.instance.miniMap.showMiniMapRemark(_worldPos, _remarkType);
    }

    public override void showRaceFaceInfo(int _groupId, long _faceId, WCGRaceRefObj _raceRef)
    {
        //no operatin
    }

    public override void onAddOperation(_AWCGTeamSchOpInfo _opInfo)
    {
        // Only operations scheduled by the local player's own team appear in the pre-operation
        // bar.
        if (null == _opInfo || _opInfo.OpMgr.Team != _m_sBattleMgr.SelfTeam) return;

        WCGGGUIWndBattlePreOperationBar.instance.PreOperationGrid.AddOperation(_opInfo);
    }

    public override void onRemoveOperation(_AWCGTeamSchOpInfo _opInfo)
    {
        // Operations of other teams were never added to the bar, so they are not removed from it
        // either.
        if (null == _opInfo || _opInfo.OpMgr.Team != _m_sBattleMgr.SelfTeam) return;

        WCGGGUIWndBattlePreOperationBar.instance.PreOperationGrid.RemoveOperation(_opInfo);
    }

    public override void onAddResources(WCGBattleTeam _team, EWCGResouceType _type, float _value, WCGResourceSourcesType _sourceType)
    {
        _team.DataAnalysisMgr.addResourceSourceData(_type, _value, _sourceType);
    }

    public override void noticeTextInfo(string _info)
    {
        WCGGGUIWndBattleTips.instance.showTextInfo(_info);

    }

    public override void noticeResNotEnough(EWCGResouceType _resType)
    {
        // Only gold shortage triggers a notice; score and rough branches are empty, and other
        // types fall through with nothing shown.
        if(EWCGResouceType.GOLD == _resType)
        {
            noticeResNotEnough();
        }
        else if (EWCGResouceType.SCORE == _resType)
        {
        }
        else if (EWCGResouceType.ROUGH == _resType)
        {
        }
    }

    public override void noticeBuildingBuildFail(long _buildingActorId)
    {
        WCGGGUIWndBattleBar.instance.BuildingSubWnd.redNoticeBuilding(_buildingActorId);
    }

    public override void noticeResNotEnough()
    {
        // Calls the team's lack-of-gold callback only when one is set.
        if(null != _AWCGGStageBattle.instance.BattleMgr.SelfTeam.ResourceMgr.onLackGold)
        {
            _AWCGGStageBattle.instance.BattleMgr.SelfTeam.ResourceMgr.onLackGold();
        }
    }

    public override void noticePopulationNotEnough()
    {
        // Population values are truncated to int before they are compared.
        int enabledNum = (int)BattleMgr.SelfTeam.maxEnablePopulation;
        int maxNum = (int)BattleMgr.SelfTeam.maxPopulation;
        string strTip = string.Empty;
        // When the enabled population is below the maximum, the tip names the race's first unit.
        // For example, 20 enabled of 30 gives the surplus tip with that unit's translated name.
        if(enabledNum < maxNum)
        {
            string name = string.Empty;
            WCGRaceRefObj raceRef = BattleMgr.SelfTeam.RaceObj;
            // When the race has no units or the unit is missing, the name stays empty but the tip
            // is still shown.
            if (raceRef != null && raceRef.race_unit_list.Count > 0)
            {
                WCGActorRefObj actorRef = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(raceRef.race_unit_list[0]);
                if (actorRef != null)
                {
                    name = WCGSingleton<WCGTextTranslate>.instance.getLanguage(actorRef.name);
                }
            }
            strTip = string.Format(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*surplus_Population_not_enough"), name);
        }
        else if(enabledNum == maxNum)
        {
            strTip = WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*population_reach_max");
        }

        if (strTip.Length > 0)
            noticeTextInfo(strTip);
    }

    public override void onRemoveRecOperation(Actor3DRecOpInfo _opInfo)
    {
        // Only the local team's recommended operations are removed from the bar.
        if (null == _opInfo || _opInfo.BattleTeam != _m_sBattleMgr.SelfTeam) return;

        WCGGGUIWndBattleRecOperationBar.instance.RecOperationGrid.RemoveOperation(_opInfo);
    }

    public override void onActorOperationCancel(WCGActorLogic _caster, WCGActorOperation _operation)
    {
        // Cancellation is forwarded to the recommended-operation bar, its manager and the tech
        // tree.
        WCGGGUIWndBattleRecOperationBar.instance.onActorOperationCancel(_caster,_operation);
        WCGBattleTeamRecOpMgr.instance.onActorOperationCancel(_caster, _operation);
        WCGGGUIWndBattleTechnologyTrees.instance.onActorOperationCancel(_caster, _operation);
    }

    public override void onResourcesWaste(WCGBattleTeam _team, EWCGResouceType _type, float _value)
    {
        _team.DataAnalysisMgr.addWasteResData(_type, _value);
    }
}

public class WCGPVEOpponent: _AWCGOpponent
{
	private WCGGStageBattleSingle _m_stStageTestBattle = null;

    /// <summary>
    /// Every PVE opponent starts at city level 1. For a uid of 0, the logged-in account's UID is
    /// used.
    /// </summary>
    public WCGPVEOpponent(WCGGStageBattlePVE _stage, int _groupId, long _raceId, List<Common_ActorInfo> _actorIds, List<Common_ActorInfo> _heroIds, bool _isAI, EWCGDifficulty _difficulty, int _autoBattleID, long _uid = 0)
        : base(_stage.BattleMgr.MapRef, _raceId, 1, _groupId, _actorIds, _heroIds, _isAI, _difficulty, _autoBattleID)
    {
        if (0 == _uid)
        {
            _m_lUid = WCGSingleton<WCGAccountMgr>.instance.UID;
        }
    }

    public override bool isCurPlayer
    {
        get
        {
            // True when the uid matches the logged-in account, which is the case for the local
            // player built with the default uid of 0.
            return _m_lUid == WCGSingleton<WCGAccountMgr>.instance.UID;
        }
    }

    public override WCGGTextureIndex playerHeadPic
    {
        get
        {
            // PVE opponents have no head picture, so kill tips receive null for them.
            return null;
        }
    }

    public override string playerName
    {
        get
        {
            return "WCG";
        }
    }
}
