/*
 * Runs a single-player battle stage. Static enterBattleStage overloads build it from a dungeon
 * entry or from explicit team data and then call enterStage. The constructor registers the local
 * player and any AI opponents. After the scene loads, the map preload callback prepares the data,
 * begins the battle and opens the battle UI scene. Once the battle begins, each AI player gets a
 * WCGAutoBattle controller, which onTick drives along with the UI refreshes; doLocalBattleEnd
 * destroys these controllers before showing the settlement scene. The remaining overrides forward
 * battle events to the battle windows and managers.
 */
using System; 
using System.Collections.Generic;
using UnityEngine;
using LitJson;
using GarvaFen;
using Common;

public class WCGGStageBattleSingle : _AWCGGStageBattle
{
  /// <summary>
  /// Holds one auto-battle controller per AI player whose init succeeded. _afterBeginBattle fills
  /// it, onTick drives it and doLocalBattleEnd empties it.
  /// </summary>
  private List<WCGAutoBattle> _m_lAutoBattleList = new List<WCGAutoBattle>();
  /// <summary>
  /// The local player's actor list is _actorIds followed by the house and bow tower actors, all at
  /// level 1. For example, actors {11,12} with house 20 and tower 21 give 11, 12, 20, 21. Heroes
  /// also start at level 1. The player joins _groupID, or the map's first player group when
  /// _groupID is 0. Each non-null _aiList entry then registers an AI opponent with its own group,
  /// race, lists, difficulty, auto-battle id and uid.
  /// </summary>
  public WCGGStageBattleSingle(long _mapId, long _raceId,  List<long> _actorIds, List<long> _heroIds, long _houseActorId, long _bowTowerActorId, float _timeScale, long _music, List<long> _race_sk_list, int _maxNum, List<WCGSimpleActorInfo> _extraCarryLisxt, bool _check, List<EWCGWndType> _wndTypeList, int _groupID = 0, List<PVEAiPlayerInfo> _aiList = null)
    : base(_mapId, 0, _timeScale, _music, _race_sk_list, _maxNum, _extraCarryLisxt, _check, _wndTypeList)
  {
    _AWCGOpponent opponent;
    List<Common_ActorInfo> actorInfoList = new List<Common_ActorInfo>();
    for (int i = 0; i < _actorIds.Count; i++)
    {
      Common_ActorInfo info = new Common_ActorInfo();
      info.setActorId(_actorIds[i]);
      info.setLvl(1);
      actorInfoList.Add(info);
    }
	// The house and tower entries are added even when their ids are 0, which is what the dungeon
	// overload passes.
	Common_ActorInfo info2 = new Common_ActorInfo();
	info2.setActorId(_houseActorId);
	info2.setLvl(1);
	actorInfoList.Add(info2);
	Common_ActorInfo info3 = new Common_ActorInfo();
	info3.setActorId(_bowTowerActorId);
	info3.setLvl(1);
	actorInfoList.Add(info3);
    List<Common_ActorInfo> defaultHeroList = new List<Common_ActorInfo>();
    for (int i = 0; i < _heroIds.Count; i++)
    {
      Common_ActorInfo info = new Common_ActorInfo();
      info.setActorId(_heroIds[i]);
      info.setLvl(1);
      defaultHeroList.Add(info);
    }
    // The false, NONE and 0 arguments register the local player as a non-AI opponent with no
    // auto-battle id.
    opponent = new WCGSingleOpponent(this, _groupID == 0 ? _m_sBattleMgr.MapRef.player_group_list[0] : _groupID, _raceId, actorInfoList, defaultHeroList, false, EWCGDifficulty.NONE, 0);
    _m_sBattleMgr.BattleInfo.RegPlayer(opponent);
    if (_aiList != null)
    {
      for (int i = 0; i < _aiList.Count; i++)
      {
        PVEAiPlayerInfo info = _aiList[i];
		// Null AI entries are skipped and never registered.
		if(null == info)
		{
			 continue;
		}
        opponent = new WCGSingleOpponent(this, info.GroupID, info.RaceID, info.ActorList, info.HeroList, true, info.Difficulty, info.AutoBattleID, info.Uid);
        _m_sBattleMgr.BattleInfo.RegPlayer(opponent);
      }
    }
  }

  /// <summary>
  /// A missing dungeon id is logged and returns null without building a stage. Otherwise the map,
  /// race, actors, heroes, time scale, music and skill settings come from the dungeon; house and
  /// tower actors are 0 and the extra carry list is null.
  /// </summary>
  public static WCGGStageBattleSingle enterBattleStage(long _dungeonId)
  {
    WCGDungeonRefObj DungeonRef = WCGSingleton<WCGRefCoreMgr>.instance.dungeonMap.getRef(_dungeonId);
    if(DungeonRef == null )
    {
      Debug.LogError("Can not find dungeon! dungeon id:" + _dungeonId);
      return null;
    }

    WCGGStageBattleSingle rStage = new WCGGStageBattleSingle(DungeonRef.mapId, DungeonRef.select_race, DungeonRef.select_actor, DungeonRef.select_hero, 0, 0, DungeonRef.time_scale, DungeonRef.battle_music, DungeonRef.race_sk_list, DungeonRef.add_race_sk_num, null, DungeonRef.check, DungeonRef.hide_wnd_type_list);
    rStage.enterStage();
    return rStage;
  }

  /// <summary>
  /// Team composition comes from _teamInfo and the battle settings from _dungeon; the map id is
  /// passed separately. The full overload does the actual construction.
  /// </summary>
  public static WCGGStageBattleSingle enterBattleStage(long _mapId, WCGBattleTeamInfo _teamInfo, WCGDungeonRefObj _dungeon, List<WCGSimpleActorInfo> _extraCarryLisxt, List<EWCGWndType> _wndTypeList, int _groupID = 0, List<PVEAiPlayerInfo> _pveAIPlayerInfoList = null)
  {
    return enterBattleStage(_mapId, _teamInfo.RaceId, _teamInfo.ActorIds, _teamInfo.HeroIds, _teamInfo.HouseActorId, _teamInfo.BowTowerActorId, _dungeon.time_scale, _dungeon.battle_music, _dungeon.race_sk_list, _dungeon.add_race_sk_num, _extraCarryLisxt, _dungeon.check, _wndTypeList, _groupID, _pveAIPlayerInfoList);
  }

  /// <summary>
  /// Constructs the stage and calls enterStage before returning it, so callers receive a stage that
  /// has already started entering.
  /// </summary>
  public static WCGGStageBattleSingle enterBattleStage(long _mapId, long _raceId, List<long> _actorIds, List<long> _heroIds, long _houseActorId, long _bowTowerActorId, float _timeScale, long _music, List<long> _race_sk_list,  int _maxNum, List<WCGSimpleActorInfo> _extraCarryLisxt, bool _check, List<EWCGWndType> _wndTypeList, int _groupID = 0, List<PVEAiPlayerInfo> _pveAIPlayerInfoList = null)
  {

    WCGGStageBattleSingle rStage = new WCGGStageBattleSingle(_mapId, _raceId, _actorIds, _heroIds, _houseActorId, _bowTowerActorId, _timeScale, _music, _race_sk_list, _maxNum, _extraCarryLisxt, _check, _wndTypeList, _groupID, _pveAIPlayerInfoList);
    rStage.enterStage();
    return rStage;
  }

  public override bool IsReplay
  {
    get
    {
      return false;
    }
  }
  public override bool IsNetwork
  {
    get
    {
      return false;
    }
  }
  public override bool IsTestBattle
  {
    get
    {
      return false;
    }
  }

  /// <summary>
  /// Victory, Defeat and Draw hand the result straight to the battle manager.
  /// </summary>
  public override void Defeat(int _groupId, long _timeline)
  {
    this._m_sBattleMgr.Defeat(_groupId, _timeline);
  }
  public override void Draw(long _timeline)
  {
    this._m_sBattleMgr.Draw(_timeline);
  }
  /// <summary>
  /// Resets the face camera, writes out and then clears the operation record, and queues the main
  /// stage's enterStage as a mono task instead of calling it directly. Finally it resets the team
  /// record data.
  /// </summary>
  public override void QuitBattle()
  {
    FaceCameraMgr.instance.reset();
    WCGBattlePlayerOperationRecordMgr.instance.outPutPlayerOperationInfo();
    WCGBattlePlayerOperationRecordMgr.instance.clear();
    ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(WCGGStageMain.instance.enterStage));
    WCGBattleTeamRecOpMgr.instance.resetData() ;
  }
  public override void Victory(int _groupId, long _timeline)
  {
    this._m_sBattleMgr.Victory(_groupId, _timeline);
  }
 
  /// <summary>
  /// Clears the operation record left over from any earlier battle, moves the camera size, and
  /// installs NormalStageOp as the active operation state.
  /// </summary>
  protected override void _onBeginBattle()
  {
    WCGBattlePlayerOperationRecordMgr.instance.clear();
    WCGCameraController.instance.chgCameraOrthogrphicSizeTransMoveTo(-3f, 2f, 0.5f);
    this.SetOperationState(new NormalStageOp());
  }
  /// <summary>
  /// Checks every team index. For each team whose player is AI, it builds a controller from the
  /// preloaded auto-battle reference for that player's AutoBattleID. If init fails, the id is
  /// logged and the controller is dropped, so that AI team never gets deal calls.
  /// </summary>
  protected override void _afterBeginBattle()
  {
    for (int i = 0; i < BattleMgr.Count; ++i)
    {
      if (BattleMgr[i].Player != null && BattleMgr[i].Player.IsAi == true)
      {
        WCGAutoBattle _autoBattle = new WCGAutoBattle();
        if (false == _autoBattle.init(BattleMgr[i], _AWCGGStageBattle.instance.BattleMgr.PreloadMgr.GetABRef(BattleMgr[i].Player.AutoBattleID)))
        {
          Debug.LogError("autoBattle ai init error! autoBattleID :" + BattleMgr[i].Player.AutoBattleID);
        }
        else
        {
          _m_lAutoBattleList.Add(_autoBattle);
        }   
      }
    }
  }
  protected override void _onClearBattleRes()
  {
    WCGSingleton<WCGCreateBuilding>.instance.clearSelect();
  }
  /// <summary>
  /// Runs once per tick: battle windows and records refresh first, then the team schedule manager
  /// ticks, and last every auto-battle controller runs deal.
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
  public override  void onConfirmBuilding(WCGActorRefObj _buildingRef, WCGActorLevel _buildingLevel)
  {
    WCGGGUIWndBattleBar.instance.onConfirmBuilding(_buildingRef, _buildingLevel);
  }
  /// <summary>
  /// Preloading the map is the only step here; _onPreLoadDone continues the startup when the
  /// preload reports completion.
  /// </summary>
  protected override void _onTDSCeneLoaded()
  {
    _m_sBattleMgr.PreloadMgr.PreloadMap(_onPreLoadDone);
  }
  /// <summary>
  /// The battle data is prepared and the units are initialized before beginBattle(1000). Blood
  /// windows are scaled by the camera's inverse proportion, and after the battle UI scene is
  /// entered, two init delegates are registered on it: one marks the stage as inited and one
  /// refreshes the scene info.
  /// </summary>
  protected void _onPreLoadDone()
  {
    readyBattleData();
    initBattleUnit();
    beginBattle(1000);
    WCGGGUIWndBlood.instance.scaleWnd(WCGCameraController.instance.inverseProportion);
    WCGGGUIWndBloodNoOp.instance.scaleWnd(WCGCameraController.instance.inverseProportion);
    _ATWCGBasicUIScene<WCGGUISceneBattle>.instance.enterScene();
    _ATWCGBasicUIScene<WCGGUISceneBattle>.instance.regInitDelegate(setStageInited);
    _ATWCGBasicUIScene<WCGGUISceneBattle>.instance.regInitDelegate(_ATWCGBasicUIScene<WCGGUISceneBattle>.instance.refreshSceneInfo);
  }
  /// <summary>
  /// With no network in this stage, an operation runs at once, stamped with the battle manager's
  /// next logic time.
  /// </summary>
  public override void DoPlayerOperation(_AWCGPlayerOperation _operation)
  {
    _operation.Do(_m_sBattleMgr._nextLogicTimeMS);
  }
  /// <summary>
  /// The controllers are destroyed and the list is cleared before the settlement scene opens, so
  /// later ticks drive no AI.
  /// </summary>
  public override void doLocalBattleEnd()
  {
    for (int i = 0; i < _m_lAutoBattleList.Count; i++)
    {
      _m_lAutoBattleList[i].destroy();
    }
    _m_lAutoBattleList.Clear();
    _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBattleSettlement>.instance.enterScene();
  }
  public override void doServerBattleEnd(List<int> _winGroupIds)
  {
  }
  public override void onTimeLineError()
  {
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
  }
  public override void onExitBattleUIState(BattleUIState _battleUIState)
  {
  }

  /// <summary>
  /// A tip appears only when both actors are given, the victim's reference has kill_notification
  /// set, and both teams have players. Tower buildings are checked first, then cities, then any
  /// building, and the first match returns. For example, a tower building gets only the tower tip.
  /// Each tip receives the killer's team head picture first and the victim's team head picture
  /// second.
  /// </summary>
  public override void onActorKilled(WCGActorLogic _killer, WCGActorLogic _beHiter)
  {
    if (_killer == null || _beHiter == null) return;
    if (_beHiter.ActorRef.kill_notification == true)
    {
      _AWCGOpponent _killTeam = _beHiter.BelongTeam.Player;
      _AWCGOpponent _beKillTeam = _killer.BelongTeam.Player;
      if(_killTeam == null || _beKillTeam == null ) return ;
      if (_beHiter.ActorRef.actor_unit_type == EWCGActorUnitType.TOWER_BUILDING)
      {
        WCGGGUIWndBattleAnimTips.instance.showTowerBeDestory(_beKillTeam.playerHeadPic, _killTeam.playerHeadPic);
        return;
      }
      if (_beHiter.ActorRef.actor_unit_type == EWCGActorUnitType.CITY)
      {
        WCGGGUIWndBattleAnimTips.instance.showBaseBeDestroy(_beKillTeam.playerHeadPic, _killTeam.playerHeadPic);
        return;
      }
      if (_beHiter.ActorRef.actor_type == EWCGActorType.BUILDING)
      {
        WCGGGUIWndBattleAnimTips.instance.showNormalBuildBeDestroy(_beKillTeam.playerHeadPic, _killTeam.playerHeadPic);
        return;
      }
    }
    
  }
  public override void onActorInjuried(WCGActorLogic _caster, WCGActorLogic _instance)
  {

  }

  public override void onActorOperationComplete(WCGActorLogic _caster, WCGActorOperation _operation, long _timeline)
  {
    WCGGGUIWndBattleTechnologyTrees.instance.onActorOperationComplete(_caster , _operation);
    WCGGGUIWndBattleRecOperationBar.instance.onActorOperationComplete(_caster,_operation, _timeline);
    WCGBattleTeamRecOpMgr.instance.onActorOperationComplete(_caster, _operation);
  }

  /// <summary>
  /// The three coordinates are packed into a Vector3. Only GOLD and ROUGH get a floating tip, with
  /// the value shown as text; other resource types are ignored.
  /// </summary>
  public override void onShowResourceInfo(EWCGResourceTipType _tipType, EWCGResouceType _resType, int _value,  float _x, float _y, float _z, long _timeline)
  {
    Vector3 pos = Vector3.zero;
    pos.x = _x;
    pos.y = _y;
    pos.z = _z;
    if (_resType == EWCGResouceType.GOLD || _resType == EWCGResouceType.ROUGH)
    {
      WCGGGUIWndBloodNoOp.instance.showResourceInfo(_tipType, pos, _resType, _value.ToString() , _timeline );
    }
  }
  /// <summary>
  /// When _showTip is null, the text is looked up by the key "#*" plus the tip type's enum name;
  /// for example, a member named CRIT would look up "#*CRIT".
  /// </summary>
  public override void showSpeciHurtInfo(EWCGSpecialHurtTipType _tipType, string _showTip ,float _x, float _y, float _z)
  {
    Vector3 pos = Vector3.zero;
    pos.x = _x;
    pos.y = _y;
    pos.z = _z;
    WCGGGUIWndBloodNoOp.instance.showSpecialHurtInfo(_tipType, pos, _showTip == null ? WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*" + _tipType) : _showTip);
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
  }

  /// <summary>
  /// Null entries and operations belonging to other teams are ignored; only the self team's queued
  /// operations reach the pre-operation grid.
  /// </summary>
  public override void onAddOperation(_AWCGTeamSchOpInfo _opInfo)
  {
    if (_opInfo == null || _opInfo.OpMgr.Team != this._m_sBattleMgr.SelfTeam) return;
    WCGGGUIWndBattlePreOperationBar.instance.PreOperationGrid.AddOperation(_opInfo);
  }
  public override void onRemoveOperation(_AWCGTeamSchOpInfo _opInfo)
  {
    if (_opInfo == null || _opInfo.OpMgr.Team != this._m_sBattleMgr.SelfTeam) return;
    WCGGGUIWndBattlePreOperationBar.instance.PreOperationGrid.RemoveOperation(_opInfo);
  }
  public override void onAddResources(WCGBattleTeam _team , EWCGResouceType _type, float _value , WCGResourceSourcesType _sourceType)
  {
    _team.DataAnalysisMgr.addResourceSourceData(_type , _value , _sourceType ); 
  }
  override public void noticeTextInfo(string _info)
  {
    WCGGGUIWndBattleTips.instance.showTextInfo(_info);
  }
  /// <summary>
  /// Only a gold shortage gets a response, through noticeResNotEnough(); SCORE, ROUGH and any other
  /// type do nothing.
  /// </summary>
  override public void noticeResNotEnough(EWCGResouceType _resType)
  {
	  if (_resType == EWCGResouceType.GOLD) noticeResNotEnough();
    else if (_resType == EWCGResouceType.SCORE) { }
    else if (_resType == EWCGResouceType.ROUGH) { }
  }
  override public void noticeBuildingBuildFail(long _buildingActorId)
  {
    WCGGGUIWndBattleBar.instance.BuildingSubWnd.redNoticeBuilding(_buildingActorId);
  }
  /// <summary>
  /// Calls the self team's onLackGold callback only when one is set.
  /// </summary>
  override public void noticeResNotEnough()
  {
    if (_AWCGGStageBattle.instance.BattleMgr.SelfTeam.ResourceMgr.onLackGold != null)
      _AWCGGStageBattle.instance.BattleMgr.SelfTeam.ResourceMgr.onLackGold();
  }
  /// <summary>
  /// Both values are cut to int before the comparison. When the enabled population is below the
  /// maximum, for example 40 and 50, the message names the race's first unit, translated. That name
  /// is empty if the race, its unit list or the actor reference is missing. When the values are
  /// equal, for example 50 and 50, a max-reached message is shown. When the enabled population is
  /// above the maximum, the text stays empty and nothing is shown.
  /// </summary>
  override public void noticePopulationNotEnough()
  {
    int _population = (int)BattleMgr.SelfTeam.maxEnablePopulation;
    int _maxPopulation = (int)BattleMgr.SelfTeam.maxPopulation;
    string _info =string.Empty ;

    if (_population < _maxPopulation)
    {
      string _raceName = string.Empty;
      WCGRaceRefObj _raceRef = BattleMgr.SelfTeam.RaceObj;
      if (_raceRef != null && _raceRef.race_unit_list.Count > 0)
      {
        WCGActorRefObj  _actorRef = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_raceRef.race_unit_list[0]);
        if (_actorRef != null)
        {
          _raceName = WCGSingleton<WCGTextTranslate>.instance.getLanguage(_actorRef.name);
        }
      }
      _info = String.Format(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*surplus_Population_not_enough"), _raceName);
    } 
    else if(_population == _maxPopulation)
    {
      _info = WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*population_reach_max");
    }
    if(_info.Length>0)
    {
      noticeTextInfo(_info);
    }
    
  }

  /// <summary>
  /// Null entries and operations from other teams are ignored before anything is removed from the
  /// record grid.
  /// </summary>
  public override void onRemoveRecOperation(Actor3DRecOpInfo _opInfo)
  {
    if (_opInfo == null || _opInfo.BattleTeam != this._m_sBattleMgr.SelfTeam) return;
    WCGGGUIWndBattleRecOperationBar.instance.RecOperationGrid.RemoveOperation(_opInfo);
  }

  /// <summary>
  /// The cancel goes to the record bar, the team record manager and the technology tree, in that
  /// order.
  /// </summary>
  public override void onActorOperationCancel(WCGActorLogic _caster, WCGActorOperation _operation)
  {
    WCGGGUIWndBattleRecOperationBar.instance.onActorOperationCancel(_caster, _operation);
    WCGBattleTeamRecOpMgr.instance.onActorOperationCancel(_caster, _operation);
    WCGGGUIWndBattleTechnologyTrees.instance.onActorOperationCancel(_caster, _operation);
  }
  public override void onResourcesWaste(WCGBattleTeam _team, EWCGResouceType _type, float _value)
  {
    _team.DataAnalysisMgr.addWasteResData(_type, _value );
  }
}


/// <summary>
/// Opponent for the single-player stage. The stage's map reference is passed to the base.
/// isCurPlayer is true only when this opponent's uid equals the logged-in account's UID.
/// </summary>
public class WCGSingleOpponent : _AWCGOpponent
{
  private WCGGStageBattleSingle _m_stStageTestBattle;

  /// <summary>
  /// When _uid is 0, the account's UID is assigned, so the local player and AI entries without a
  /// uid count as the current player.
  /// </summary>
  public WCGSingleOpponent(WCGGStageBattleSingle _stage, int _groupId, long _raceId, List<Common_ActorInfo> _actorIds, List<Common_ActorInfo> _heroIds, bool _isAI, EWCGDifficulty _difficulty, int _autoBattleID, long _uid = 0) : base(_stage.BattleMgr.MapRef, _raceId, 1, _groupId, _actorIds, _heroIds, _isAI, _difficulty, _autoBattleID)
  {
    if (_uid == 0)
    {
      _m_lUid = WCGSingleton<WCGAccountMgr>.instance.UID;
    }
  }
  override public bool isCurPlayer
  {
    get
    {
      return this._m_lUid == WCGSingleton<WCGAccountMgr>.instance.UID;
    }
  }
  override public WCGGTextureIndex playerHeadPic
  {
    get
    {
      return null;
    }
  }
  override public string playerName
  {
    get
    {
      return "WCG";
    }
  }
}
