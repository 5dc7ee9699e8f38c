/*
 * Runs a local test battle. enterBattleStage registers two test opponents, the account UID in
 * group 1 and UID+1 in group 2, and then enters the stage. After the scene loads, the map and
 * every race are preloaded through a step counter, which calls _onPreLoadDone once all steps
 * report done. That callback begins the battle, pauses it, sets each player group's city level to
 * 3 and opens the test battle UI scene. Any victory, defeat, draw or quit queues a return to the
 * main stage; most other event overrides do nothing.
 */
using GarvaFen;
using UnityEngine;
using System.Collections.Generic;
using GarvaFen;


public class WCGGStageBattleTest : _AWCGGStageBattle
{
  /// <summary>
  /// Protected, so instances come only from the enterBattleStage overloads, which also register the
  /// opponents.
  /// </summary>
  protected WCGGStageBattleTest(long _mapId, float _timeScale, long _music, List<long> _race_sk_list, int _maxTeamSkillNum , List<WCGSimpleActorInfo> _extraCarryList, bool _check , List<EWCGWndType> _wndTypeList)
    : base(_mapId, 0, _timeScale, _music, _race_sk_list, _maxTeamSkillNum, _extraCarryList, _check, _wndTypeList)
  {
  }

  /// <summary>
  /// A missing dungeon is logged and returns null. Otherwise the map, settings and extra carry list
  /// (from cpt_lvl_extra_carry_list) come from the dungeon entry.
  /// </summary>
  public static WCGGStageBattleTest enterBattleStage(long _dungeonId)
  {
    WCGDungeonRefObj DungeonRef = WCGSingleton<WCGRefCoreMgr>.instance.dungeonMap.getRef(_dungeonId);
    if(DungeonRef == null )
    {
      Debug.LogError("Can not find dungeon! dungeon id:" + _dungeonId);
      return null;
    }
    WCGGStageBattleTest rStage = new WCGGStageBattleTest(DungeonRef.mapId, DungeonRef.time_scale, DungeonRef.battle_music, DungeonRef.race_sk_list, DungeonRef.add_race_sk_num, DungeonRef.cpt_lvl_extra_carry_list, DungeonRef.check , DungeonRef.hide_wnd_type_list);
    // The second opponent gets UID+1, so only the group 1 opponent reports isCurPlayer.
    rStage._m_sBattleMgr.BattleInfo.RegPlayer(new WCGTestOpponent(rStage, WCGSingleton<WCGAccountMgr>.instance.UID, 1));
    rStage._m_sBattleMgr.BattleInfo.RegPlayer(new WCGTestOpponent(rStage, WCGSingleton<WCGAccountMgr>.instance.UID + 1, 2));
    rStage.enterStage();
    return rStage;
  }

  /// <summary>
  /// Builds a stage without a dungeon: no race skill list, a maximum of 3 team skills, no extra
  /// carry list, check set to false and no hidden windows.
  /// </summary>
  public static WCGGStageBattleTest enterBattleStage(long _mapId, float _timeScale, long _battleMusic)
  {
    WCGGStageBattleTest rStage = new WCGGStageBattleTest(_mapId, _timeScale, _battleMusic, null, 3 , null , false , null );
    rStage._m_sBattleMgr.BattleInfo.RegPlayer(new WCGTestOpponent(rStage, WCGSingleton<WCGAccountMgr>.instance.UID, 1));
    rStage._m_sBattleMgr.BattleInfo.RegPlayer(new WCGTestOpponent(rStage, WCGSingleton<WCGAccountMgr>.instance.UID + 1, 2));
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
      return true;
    }
  }

  public override void onTick()
  {
    WCGGGUIWndBloodNoOp.instance.refreshWnd();
  }
  public override void onTimerCheck()
  {

  }
  public override void onConfirmBuilding(WCGActorRefObj _buildingRef, WCGActorLevel _buildingLevel)
  {

  }
  /// <summary>
  /// The step counter is reset, given step counts for the map and for the race list, and set to
  /// call _onPreLoadDone when every step is done. The map preload and each race preload report
  /// completion through addDoneStepCount.
  /// </summary>
  protected override void _onTDSCeneLoaded()
  {
    FaceCameraMgr.instance.setRotation(WCGCameraController.instance.cameraRotation);
    List<WCGRaceRefObj> raceList = WCGSingleton<WCGRefCoreMgr>.instance.raceMap.getAllRefList();

    this.m_StepCounter.resetStepInfo();
    this.m_StepCounter.chgTotalStepCount(1);
    this.m_StepCounter.chgTotalStepCount(raceList.Count);
    this.m_StepCounter.regAllDoneDelegate(_onPreLoadDone);
    this._m_sBattleMgr.PreloadMgr.PreloadMap(this.m_StepCounter.addDoneStepCount);
    for (int i = 0; i < raceList.Count; i++)
    {
      this._m_sBattleMgr.PreloadMgr.PreloadRace(raceList[i], this.m_StepCounter.addDoneStepCount);
    }

  }
  /// <summary>
  /// Calls enterSeePoint on every cell of mapWidth by mapLength; a 10 by 8 map makes 80 calls. It
  /// then initialises the test operation manager and installs TestStageOp.
  /// </summary>
  protected override void _onBeginBattle()
  {
    for (int i = 0; i < BattleMgr.Map.mapWidth; ++i)
    {
      for (int j = 0; j < BattleMgr.Map.mapLength; ++j)
      {
        BattleMgr.Map.enterSeePoint(i, j, false);
      }
    }
    WCGSingleton<WCGTestBattleOpMgr>.instance.Init();
    this.SetOperationState(new TestStageOp());
  }
  protected override void _afterBeginBattle()
  {

  }
  protected override void _onClearBattleRes()
  {

  }
  /// <summary>
  /// The battle starts and is paused immediately. Every group in the map's player group list then
  /// has its team's city level set to 3 before the test UI scene opens.
  /// </summary>
  protected void _onPreLoadDone()
  {
    readyBattleData();
    initBattleUnit();
    beginBattle(1000);

    _m_sBattleMgr.Pause();
    for (int i = 0; i < _m_sBattleMgr.MapRef.player_group_list.Count; ++i)
    {
      _m_sBattleMgr.GetTeam(_m_sBattleMgr.MapRef.player_group_list[i]).SetCityLevel(3);
    }

    _ATWCGBasicUIScene<WCGGUISceneTestBattle>.instance.enterScene();
    _ATWCGBasicUIScene<WCGGUISceneTestBattle>.instance.regInitDelegate(setStageInited);
  }
  /// <summary>
  /// The result is not passed to the battle manager; the group and timeline are ignored, and the
  /// main stage entry is queued.
  /// </summary>
  public override void Victory(int _groupId, long _timeline)
  {
    ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(WCGGStageMain.instance.enterStage));
  }
  public override void Defeat(int _groupId, long _timeline)
  {
    ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(WCGGStageMain.instance.enterStage));
  }
  public override void Draw(long _timeline)
  {
    ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(WCGGStageMain.instance.enterStage));
  }
  /// <summary>
  /// Only the face camera is reset before the return to the main stage is queued.
  /// </summary>
  public override void QuitBattle()
  {
    FaceCameraMgr.instance.reset();
    ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(WCGGStageMain.instance.enterStage));
  }
 
  /// <summary>
  /// Operations run at once, stamped with the next logic time.
  /// </summary>
  public override void DoPlayerOperation(_AWCGPlayerOperation _operation)
  {
    _operation.Do(_m_sBattleMgr._nextLogicTimeMS);
  }
  public override void doLocalBattleEnd()
  {
  }
  public override void doServerBattleEnd(List<int> _winGroupIds)
  {
  }
  public override void onTimeLineError()
  {
  }
  public override void onCameraPosChg()
  {
  }
  public override void onEnterBattleUIState(BattleUIState _battleUIState)
  {
  }
  public override void onExitBattleUIState(BattleUIState _battleUIState)
  {
  }
  public override void onActorKilled(WCGActorLogic _killer, WCGActorLogic _deader)
  {
  }
  public override void onActorInjuried(WCGActorLogic _caster, WCGActorLogic _instance)
  {
   
  }

  public override void onActorOperationComplete(WCGActorLogic _caster, WCGActorOperation _operation, long _timeline)
  {
    
  }

  /// <summary>
  /// As in the single stage, only GOLD and ROUGH produce a floating value tip.
  /// </summary>
  public override void onShowResourceInfo(EWCGResourceTipType _tipType, EWCGResouceType _resType, int _value, float _x, float _y, float _z, long _timeline)
  {
    Vector3 pos = Vector3.zero;
    pos.x = _x;
    pos.y = _y;
    pos.z = _z;
    if (_resType == EWCGResouceType.GOLD || _resType == EWCGResouceType.ROUGH)
    {
      WCGGGUIWndBloodNoOp.instance.showResourceInfo(_tipType, pos, _resType, _value.ToString(), _timeline);
    }
  }
  /// <summary>
  /// A null _showTip falls back to the translation keyed by "#*" plus the tip type's name.
  /// </summary>
  public override void showSpeciHurtInfo(EWCGSpecialHurtTipType _tipType, string _showTip, float _x, float _y, float _z)
  {
    Vector3 pos = Vector3.zero;
    pos.x = _x;
    pos.y = _y;
    pos.z = _z;
    WCGGGUIWndBloodNoOp.instance.showSpecialHurtInfo(_tipType, pos, _showTip == null ? WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*" + _tipType) : _showTip);
  }
  public override void showMiniMapNoticeInfo(Vector3 _worldPos, EWCGMiniMapNoticeType _noticeType)
  {
  }
  public override void showMiniMapRemarkInfo(Vector3 _worldPos, EWCGMapRemark _remarkType)
  {
    WCGGGUIWndBattle.instance.miniMap.showMiniMapRemark(_worldPos, _remarkType);
  }

  public override void showRaceFaceInfo(int _groupId, long _raceId, WCGRaceRefObj _raceRef)
  {
  }

  public override void onAddOperation(_AWCGTeamSchOpInfo _opInfo)
  {
  }
  public override void onRemoveOperation(_AWCGTeamSchOpInfo _opInfo)
  {
  }
  override public void noticeTextInfo(string _info)
  {
    WCGGGUIWndBattleTips.instance.showTextInfo(_info);
  }
  /// <summary>
  /// Only gold reaches the lack-gold callback; SCORE, ROUGH and other types are ignored.
  /// </summary>
  override public void noticeResNotEnough(EWCGResouceType _resType)
  {
    if (_resType == EWCGResouceType.GOLD) noticeResNotEnough();
    else if (_resType == EWCGResouceType.SCORE) { }
    else if (_resType == EWCGResouceType.ROUGH) { }
  }
  override public void noticeBuildingBuildFail(long _buildingActorId)
  {
  }
  /// <summary>
  /// Calls the self team's onLackGold only when it is set.
  /// </summary>
  override public void noticeResNotEnough()
  {
    if (_AWCGGStageBattle.instance.BattleMgr.SelfTeam.ResourceMgr.onLackGold != null)
      _AWCGGStageBattle.instance.BattleMgr.SelfTeam.ResourceMgr.onLackGold();
  }
  override public void noticePopulationNotEnough()
  {

  }
  public override void onRemoveRecOperation(Actor3DRecOpInfo _opInfo)
  {
  }
  public override void onActorOperationCancel(WCGActorLogic _caster, WCGActorOperation _operation)
  {
  }
  /// <summary>
  /// Resource gains are still recorded in the team's data analysis even though most other events
  /// here are ignored.
  /// </summary>
  public override void onAddResources(WCGBattleTeam _team, EWCGResouceType _type, float _value, WCGResourceSourcesType _sourceType)
  {
    _team.DataAnalysisMgr.addResourceSourceData(_type, _value, _sourceType);
  }

  public override void onResourcesWaste(WCGBattleTeam _team, EWCGResouceType _type, float _value)
  {
  }
}
/// <summary>
/// Test opponent: the base gets the fixed race id 3000, null actor and hero lists, no AI,
/// difficulty NONE and auto-battle id 0. The uid is taken as given, and isCurPlayer compares it
/// with the account UID.
/// </summary>
public class WCGTestOpponent : _AWCGOpponent
{
  public WCGTestOpponent(WCGGStageBattleTest _battleStage, long _uid, int _groupId)
    : base(_battleStage.BattleMgr.MapRef, 3000, 1, _groupId, null, null, false, EWCGDifficulty.NONE, 0)
  {
    _m_lUid = _uid;
  }
  override public bool isCurPlayer
  {
    get
    {
      return WCGSingleton<WCGAccountMgr>.instance.UID == _m_lUid;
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
