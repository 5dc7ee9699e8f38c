/*
 * Drives a live networked battle stage. enterBattleStage looks up the dungeon reference, builds
 * the stage, registers one WCGNormalOpponent per room user and then calls enterStage. Scene
 * loading continues through _onTDSCeneLoaded, which preloads the map; when preloading is done, the
 * stage readies battle data, opens the battle UI scene and hands it setStageInited as its init
 * callback. During play, onTick and onTimerCheck refresh the battle windows and managers, and
 * battle-logic events are routed to UI windows. Player operations are sent rather than applied
 * here, and two resync fields limit current-battle-info requests to one per ten seconds, deferring
 * an extra request instead of dropping it.
 */
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;

public class WCGGStageBattleNormal : _AWCGGStageBattle
{
    /// <summary>
    /// Time.realtimeSinceStartup value after which a resync request may be sent at once; starting
    /// at 0 lets the first request go out immediately.
    /// </summary>
    float _m_fCanResyncTime;		//下次可以重新同步战场数据的时间

    /// <summary>
    /// True while a deferred resync task is queued; further reSyncBattleInfo calls return early
    /// until that task runs or resetSyncState clears the flag.
    /// </summary>
    bool _m_bIsResyncIng;			//是否正在同步战场数据
	#region 初始化
    /// <summary>
    /// Protected, so stages are built through enterBattleStage; the fixed 1f fills the slot the
    /// reconnect stage fills with its _timeScale parameter, so a live battle runs at scale 1.
    /// </summary>
    protected WCGGStageBattleNormal(long _mapId, long _battleId, long _music, 
		List<long> _race_sk_List, int _maxNum, List<WCGSimpleActorInfo> _extraCarryList, bool _check, List<EWCGWndType> _wndTypeList)
        : base(_mapId, _battleId, 1f, _music, _race_sk_List, _maxNum, _extraCarryList, _check, _wndTypeList)
    {
        _m_fCanResyncTime = 0;
        _m_bIsResyncIng = false;
    }

	/// <summary>
	/// Returns null after logging an error when the room's dungeon id has no reference entry, so
	/// callers must check the result. Opponents are registered before enterStage, so the battle
	/// info already holds every player when stage entry begins.
	/// </summary>
	public static WCGGStageBattleNormal enterBattleStage(ZALSALIO.p002_MatchOp.ZALSALIO_002_010_RetNormalRoomInfo _roomInfo)
    {
        WCGDungeonRefObj dungeonRef = WCGSingleton<WCGRefCoreMgr>.instance.dungeonMap.getRef(_roomInfo.getDungeonId());
		
        if (dungeonRef == null)
        {
            Debug.LogError("Can not find dungeon! dungeon id: " + _roomInfo.getDungeonId());
            return null;
        }

		// The battle id is passed as 0L here, while the reconnect stage receives its id from the
		// caller.
		WCGGStageBattleNormal battleStage = new WCGGStageBattleNormal(
            dungeonRef.mapId, 
            0L,
            dungeonRef.battle_music, 
			dungeonRef.race_sk_list, 
			dungeonRef.add_race_sk_num,
            dungeonRef.cpt_lvl_extra_carry_list, 
			dungeonRef.check,
            dungeonRef.hide_wnd_type_list);

        for (int i = 0; i < _roomInfo.getUserInfo().Count; i++)
        {
            _AWCGOpponent opponent = new WCGNormalOpponent(battleStage, _roomInfo.getUserInfo()[i]);

            battleStage._m_sBattleMgr.BattleInfo.RegPlayer( opponent );
        }		

        battleStage.enterStage();

        return battleStage;
    }
    
	/// <summary>
	/// 当前地图是否是回放
	/// </summary>
	public override bool IsReplay
	{
		get { return false; }
	}

	/// <summary>
	/// 当前地图是否是网战
	/// </summary>
	public override bool IsNetwork
	{
		get { return true; }
	}

	/// <summary>
	/// 当前地图是否是测试战斗
	/// </summary>
	public override bool IsTestBattle
	{
		get { return false; }
	}
	#endregion 初始化
	#region 状态驱动
	/// <summary>
	/// Per-tick driver: refreshes the battle bars, the remaining time, both operation bars and the
	/// surrender cooldown, checks recorded button input and advances the team scheduled-operation
	/// manager.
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
    }

    /// <summary>
    /// Timer callback that updates the kill streak bar, the tag tips, the surrender tip countdown
    /// and the teammate view state.
    /// </summary>
    public override void onTimerCheck()
    {
        WCGGGUIWndBattleContinueKillBar.instance.onTimeCheck();
        WCGGGUIWndBattleTagGrid.instance.updateUpTips();
        WCGGGUIWndBattleSurrenderTipBar.instance.RemainingTimeChg();
        WCGBattleTeamMatesPerspectiveMgr.instance.checkViewState();
    }

    public override void onConfirmBuilding(WCGActorRefObj _buildingRef, WCGActorLevel _buildingLevel)
    {
        WCGGGUIWndBattleBar.instance.onConfirmBuilding(_buildingRef, _buildingLevel);
    }
	#endregion 状态驱动
	#region 战斗地图加载
	/// <summary>
	/// Map preloading reports back through a callback; the rest of stage setup continues in
	/// _onPreLoadDone when PreloadMap invokes it.
	/// </summary>
	protected override void _onTDSCeneLoaded()
    {
        _m_sBattleMgr.PreloadMgr.PreloadMap(_onPreLoadDone);
    }

    /// <summary>
    /// readyBattleData runs first so the scenes opened afterwards find the data prepared. Both
    /// blood windows are scaled by the camera's inverseProportion, and setStageInited is registered
    /// as the battle UI scene's init delegate only after that scene is entered.
    /// </summary>
    protected void _onPreLoadDone()
    {
        readyBattleData();
        WCGSingleton<WCGGGUIAddSceneBattleRaceFace>.instance.enterScene();
		WCGGGUIWndBlood.instance.scaleWnd(WCGCameraController.instance.inverseProportion);
		WCGGGUIWndBloodNoOp.instance.scaleWnd(WCGCameraController.instance.inverseProportion);
        _ATWCGBasicUIScene<WCGGUISceneBattle>.instance.enterScene();
        _ATWCGBasicUIScene<WCGGUISceneBattle>.instance.regInitDelegate(setStageInited);
    }
	#endregion 战斗地图加载
	#region 战斗开始
	/// <summary>
	/// Clears recorded player operations and installs a fresh NormalStageOp state; both cache begin
	/// methods call this too, so a resync resets the same things.
	/// </summary>
	protected override void _onBeginBattle()
    {
        WCGBattlePlayerOperationRecordMgr.instance.clear(); 		//删除所有的玩家操作记录
        SetOperationState(new NormalStageOp());
    }

    protected override void _afterBeginBattle()
    {
        // 加入本方阵营的战斗语音
        WCGSingleton<WCGBattleVoiceMgr>.instance.createVoice();
    }

    protected override void _onClearBattleRes()
    {
        WCGSingleton<WCGCreateBuilding>.instance.clearSelect();
    }
	#endregion 战斗开始
	#region 时间驱动
	/// <summary>
	/// 重置重新同步状态
	/// </summary>
	public void resetSyncState()
    {
        // Only clears the in-progress flag; an already queued deferred task is not removed and
        // still sends its request when it runs.
        _m_bIsResyncIng = false;
    }

    /// <summary>
    /// 重新同步战场数据。
    /// </summary>
    public void reSyncBattleInfo()
    {
        // 正在同步战场数据
        if (_m_bIsResyncIng)
        {
            return;
        }

        // Example: a request sent at t=100 sets the next allowed time to 110. A call at t=104
        // takes the else branch and queues a task delayed by 110-104=6 seconds, which sends the
        // request and moves the window to about 116.
        if (Time.realtimeSinceStartup > _m_fCanResyncTime)
        {
            // 10秒内只能同步一次
            _m_fCanResyncTime = Time.realtimeSinceStartup + 10f;
            WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_010_BattleOp.make_002_ReqCurBattleInfo()); //请求当前战斗信息
        }
        else
        {
            // The flag is raised before queuing, so repeated calls inside the window queue only
            // one deferred request.
            _m_bIsResyncIng = true;
            ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(delegate()
            {
                // The task computes the next window from the time it actually runs, then sends the
                // same current-battle-info request as the immediate path.
                _m_bIsResyncIng = false;
                _m_fCanResyncTime = Time.realtimeSinceStartup + 10f;
                WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_010_BattleOp.make_002_ReqCurBattleInfo());
            }), _m_fCanResyncTime - Time.realtimeSinceStartup);
        }
    }	
	#endregion 时间驱动
	#region 战斗重连
	/// <summary>
    /// 重开服务器由Game Server推送的战斗信息并进入战斗逻辑
    /// </summary>
    /// <param name="_msg"></param>
    public void reSyncBattleByCache(ZALSALIO.p010_BattleOp.ZALSALIO_010_002_CurBattleInfo _msg)
    {
        // Rebuilds battle state from the server message, then reruns _onBeginBattle so operation
        // records and the operation state are reset for the restored battle, and refreshes the
        // battle UI scene.
        _m_sBattleMgr.beginFromBattleInfo(_msg);
        _onBeginBattle();
        _ATWCGBasicUIScene<WCGGUISceneBattle>.instance.refreshSceneInfo();
    }

    /// <summary>
    /// 开始战斗。
    /// </summary>
    /// <param name="_msg">战斗信息消息体。</param>
    public void beginBattleByCache(ZALSALIO.p010_BattleOp.ZALSALIO_010_002_CurBattleInfo _msg)
    {
        // Performs the same three steps as reSyncBattleByCache: load state from the message, reset
        // through _onBeginBattle, refresh the scene.
        _m_sBattleMgr.beginFromBattleInfo(_msg);
        _onBeginBattle();
        _ATWCGBasicUIScene<WCGGUISceneBattle>.instance.refreshSceneInfo();
    }
	#endregion 战斗重连
	#region 战斗中Local操作
    /// <summary>
    /// 胜利方设置
    /// </summary>
    /// <param name="_groupId"></param>
    /// <param name="_timeline"></param>
    public override void Victory(int _groupId, long _timeline)
    {
        // Victory, Defeat and Draw forward directly to the battle manager with the group id and
        // timeline; this stage adds nothing of its own to them.
        _m_sBattleMgr.Victory(_groupId, _timeline);
    }

    /// <summary>
    /// 失败方设置
    /// </summary>
    /// <param name="_groupId"></param>
    /// <param name="_timeline"></param>
    public override void Defeat(int _groupId, long _timeline)
    {
        _m_sBattleMgr.Defeat(_groupId, _timeline);
    }

    /// <summary>
    /// 平局设置
    /// </summary>
    /// <param name="_timeline"></param>
    public override void Draw(long _timeline)
    {
        _m_sBattleMgr.Draw(_timeline);
    }

    /// <summary>
    /// 退出战斗
    /// </summary>
    public override void QuitBattle()
    {
        //游戏默认让镜头回复视野
        FaceCameraMgr.instance.reset();
        //战斗退出之前输出数据
        WCGBattlePlayerOperationRecordMgr.instance.outPutPlayerOperationInfo();
        // Operation records are output before being cleared, so the output step sees the records
        // of the whole battle.
        WCGBattlePlayerOperationRecordMgr.instance.clear();
        // Entering the main stage is handed to the mono task manager, and the team operation
        // record manager is reset after that hand-off.
        ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(WCGGStageMain.instance.enterStage));
        WCGBattleTeamRecOpMgr.instance.resetData();
    }

    /// <summary>
    /// 执行玩家的操作
    /// </summary>
    /// <param name="_operation"></param>
    public override void DoPlayerOperation(_AWCGPlayerOperation _operation)
    {
        // The operation is only sent from here; this method applies nothing to the local battle
        // state.
        _operation.Send();
    }
	#endregion 战斗中Local操作
	#region 战斗中Remote操作
	/// <summary>
    /// 本地战斗逻辑结束
    /// </summary>
    public override void doLocalBattleEnd()
    {
    }

    /// <summary>
    /// 服务器通知战斗结束
    /// </summary>
    public override void doServerBattleEnd(List<int> _winGroupIds)
    {
        // A null or empty winner list marks every team DRAW and logs an error. Otherwise each team
        // whose group id is in the list becomes WIN and every other team LOSE; for example,
        // winners [2] with teams in groups 1, 2 and 3 give LOSE, WIN, LOSE.
        if (_winGroupIds == null || _winGroupIds.Count == 0)
        {
            for (int i = 0; i < _AWCGGStageBattle.instance.BattleMgr.Count; i++)
            {
                _AWCGGStageBattle.instance.BattleMgr[i].TeamState = EWCGTeamState.DRAW;
            }

            Debug.LogError("There is not have win group id!");
        }
        else
        {
            for (int i = 0; i < _AWCGGStageBattle.instance.BattleMgr.Count; i++)
            {
                if (_winGroupIds.Contains(_AWCGGStageBattle.instance.BattleMgr[i].GroupObj.id))
                {
                    _AWCGGStageBattle.instance.BattleMgr[i].TeamState = EWCGTeamState.WIN;
                }
                else
                {
                    _AWCGGStageBattle.instance.BattleMgr[i].TeamState = EWCGTeamState.LOSE;
                }
            }
        }
    }

    public override void onTimeLineError()
    {
        // A timeline mismatch logs the current logic time in milliseconds and asks for a resync,
        // which is still subject to the ten-second limit in reSyncBattleInfo.
        Debug.LogError("time line error! send 10-2 resync battle info! " + _AWCGGStageBattle.instance.BattleMgr._logicTimeMS);
        reSyncBattleInfo();
    }

    public override void onCameraPosChg()
    {
        // A camera focus change moves the minimap view box, gives the teammate perspective manager
        // the x/z ground position and refreshes the building, skill and hero-skill placement
        // previews.
        WCGGGUIWndBattle.instance.SetBattleMiniMapVisualBoxPosV3(WCGCameraController.instance.curFocusPos);
        WCGBattleTeamMatesPerspectiveMgr.instance.viewPosChg(new Vector2(WCGCameraController.instance.curFocusPos.x, WCGCameraController.instance.curFocusPos.z));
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

    public override void onActorKilled(WCGActorLogic _killer, WCGActorLogic _beHiter)
    {
        // The kill streak bar is told of every death, even when the killer or the victim is null;
        // the head-picture tips below need both actors.
        WCGGGUIWndBattleContinueKillBar.instance.onActorDie(_killer, _beHiter);
        if (_killer == null || _beHiter == null)
        {
            return;
        }

        if (_beHiter.ActorRef.kill_notification)   //如果要显示击杀信息
        {
            // Each tip below receives the killer team's head picture first and the destroyed
            // actor's team's head picture second.
            _AWCGOpponent attaker = _beHiter.BelongTeam.Player;
            _AWCGOpponent beAttaker = _killer.BelongTeam.Player;

            if (attaker == null || beAttaker == null)
            {
                return;
            }

            // Tower buildings and cities are tested before the generic BUILDING actor type, so
            // they get their own tips; other killed actors flagged for notification show no tip.
            if (_beHiter.ActorRef.actor_unit_type == EWCGActorUnitType.TOWER_BUILDING)
            {
                WCGGGUIWndBattleAnimTips.instance.showTowerBeDestory(beAttaker.playerHeadPic, attaker.playerHeadPic);
            }else if (_beHiter.ActorRef.actor_unit_type == EWCGActorUnitType.CITY)
            {
                WCGGGUIWndBattleAnimTips.instance.showBaseBeDestroy(beAttaker.playerHeadPic, attaker.playerHeadPic);
            }
            else if (_beHiter.ActorRef.actor_type == EWCGActorType.BUILDING)
            {
                WCGGGUIWndBattleAnimTips.instance.showNormalBuildBeDestroy(beAttaker.playerHeadPic, attaker.playerHeadPic);
            }
        }
    }

    public override void onActorInjuried(WCGActorLogic _caster, WCGActorLogic _beHiter)
    {
    }

	public override void onActorOperationComplete(WCGActorLogic _caster, WCGActorOperation _operation, long _timeline)
    {
        // A null operation is ignored; otherwise the tech tree, the operation record bar and the
        // team record manager are each told of the completion.
        if (_operation == null)
        {
            return;
        }
        //科技树
        WCGGGUIWndBattleTechnologyTrees.instance.onActorOperationComplete(_caster, _operation);
        //展示界面操作条
        WCGGGUIWndBattleRecOperationBar.instance.onActorOperationComplete(_caster, _operation, _timeline);
        //展示队伍操作条
        WCGBattleTeamRecOpMgr.instance.onActorOperationComplete(_caster, _operation);
    }

    /// <summary>
    /// 显示资源提示信息
    /// </summary>
    /// <param name="_tipType"></param>
    /// <param name="_resType"></param>
    /// <param name="_value"></param>
    /// <param name="_x"></param>
    /// <param name="_y"></param>
    /// <param name="_z"></param>
    /// <param name="_timeline"></param>
    public override void onShowResourceInfo(EWCGResourceTipType _tipType, EWCGResouceType _resType, int _value, float _x, float _y, float _z, long _timeline)
    {
		//显示资源
        Vector3 poem;
        // Vector3 is a struct, so assigning all three fields makes the local usable without
        // calling a constructor.
        poem.x = _x;
        poem.y = _y;
        poem.z = _z;
        // Only GOLD and the ROUGH resource get a floating tip; other resource types are ignored.
        if (_resType == EWCGResouceType.GOLD || _resType == EWCGResouceType.ROUGH)
        {
            WCGGGUIWndBloodNoOp.instance.showResourceInfo(_tipType, poem, _resType, _value.ToString(), _timeline);
        }
    }

    /// <summary>
    /// 迷你地图角色冒叹号显示操作
    /// </summary>
    /// <param name="_worldPos"></param>
    /// <param name="_noticeType"></param>
    public override void showMiniMapNoticeInfo(Vector3 _worldPos, EWCGMiniMapNoticeType _noticeType)
    {
        // Both minimap methods skip the call when the battle window has no minimap.
        if (WCGGGUIWndBattle.instance.miniMap != null)
        {
            WCGGGUIWndBattle.instance.miniMap.showMiniMapNotice(_worldPos, _noticeType);
        }
    }

    public override void showMiniMapRemarkInfo(Vector3 _worldPos, EWCGMapRemark _remarkType)
    {
        if (WCGGGUIWndBattle.instance.miniMap != null)
        {
            WCGGGUIWndBattle.instance.miniMap.showMiniMapRemark(_worldPos, _remarkType);
        }
    }

    /// <summary>
    /// 显示小图标提示信息
    /// </summary>
    /// <param name="_groupId"></param>
    /// <param name="_faceId"></param>
    /// <param name="_raceRef"></param>
    public override void showRaceFaceInfo(int _groupId, long _faceId, WCGRaceRefObj _raceRef)
    {
        //屏蔽对方的脸
        if (WCGGameSetting.instance.disableFaceReceived && !_AWCGGStageBattle.instance.BattleMgr.SelfTeam.GroupObj.isFriend(_groupId))
        {
            return;
        }
        // Faces from friendly groups are always shown; a non-friendly group's face is shown only
        // while the disableFaceReceived setting is off.
        WCGSingleton<WCGGGUIAddSceneBattleRaceFace>.instance.showAddFaceObj(_groupId, _faceId, _raceRef);
    }

    public override void showSpeciHurtInfo(EWCGSpecialHurtTipType _tipType, string _showTip, float _x, float _y, float _z)
    {
        Vector3 poem;
        poem.x = _x;
        poem.y = _y;
        poem.z = _z;
        // When no tip text is supplied, the text is looked up under a key made of "#*" followed by
        // the tip type's enum name.
        WCGGGUIWndBloodNoOp.instance.showSpecialHurtInfo(_tipType, poem, _showTip == null ? WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*" + _tipType) : _showTip);
    }

    /// <summary>
    /// 界面上添加完整的工作
    /// </summary>
    /// <param name="_opInfo"></param>
    public override void onAddOperation(_AWCGTeamSchOpInfo _opInfo)
    {
		
        // Only operations whose manager belongs to the player's own team reach the pre-operation
        // grid. Null info and other teams' operations are ignored, and the call is skipped while
        // the grid is null.
        if (_opInfo == null || _opInfo.OpMgr.Team != _m_sBattleMgr.SelfTeam)
        {
            return;
        }

        if (WCGGGUIWndBattlePreOperationBar.instance.PreOperationGrid != null)
        {
            WCGGGUIWndBattlePreOperationBar.instance.PreOperationGrid.AddOperation(_opInfo);
        }
    }

    public override void onRemoveOperation(_AWCGTeamSchOpInfo _opInfo)
    {
        if (_opInfo == null || _opInfo.OpMgr.Team != _m_sBattleMgr.SelfTeam)
        {
            return;
        }

        if (WCGGGUIWndBattlePreOperationBar.instance.PreOperationGrid != null)
        {
            WCGGGUIWndBattlePreOperationBar.instance.PreOperationGrid.RemoveOperation(_opInfo);
        }
    }

    public override void noticeTextInfo(string _info)
    {
        WCGGGUIWndBattleTips.instance.showTextInfo(_info);
    }

    public override void noticeResNotEnough(EWCGResouceType _resType)
    {
        switch (_resType)
        {
            // Only GOLD produces a message; a shortage of any other resource type is ignored here.
            case EWCGResouceType.GOLD:
                // A gold shortage shows the translated lack-gold text and then raises the team's
                // onLackGold callback through the parameterless overload.
                noticeTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*LACKGOLD"));
                noticeResNotEnough();
                break;
        }
    }

    public override void noticeBuildingBuildFail(long _buildingActorId)
    {
        WCGGGUIWndBattleBar.instance.BuildingSubWnd.redNoticeBuilding(_buildingActorId);
    }

    /// <summary>
    /// 通知资源不够
    /// </summary>
    public override void noticeResNotEnough()
    {
        // Raises the self team's onLackGold only when a handler is attached.
        if (_AWCGGStageBattle.instance.BattleMgr.SelfTeam.ResourceMgr.onLackGold != null)
            _AWCGGStageBattle.instance.BattleMgr.SelfTeam.ResourceMgr.onLackGold();
    }

    public override void noticePopulationNotEnough()
    {
        // Both limits are truncated to int before comparing. Example: an enabled 20 against a max
        // of 30 gives the surplus-population text, and 30 against 30 gives the reached-max text.
        // An enabled value above the max leaves the text empty, so nothing is shown.
        var _maxEnablePopulation = (int)BattleMgr.SelfTeam.maxEnablePopulation;
        var _maxPopulation = (int)BattleMgr.SelfTeam.maxPopulation;
        string _noticeInfo = string.Empty;
        if (_maxEnablePopulation < _maxPopulation)
            _noticeInfo = WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*surplus_Population_not_enough");
        else if (_maxEnablePopulation == _maxPopulation)
            _noticeInfo = WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*population_reach_max");

        if (_noticeInfo.Length > 0) noticeTextInfo(_noticeInfo);
    }

    /// <summary>
    /// 移除界面上添加完整的工作
    /// </summary>
    /// <param name="_opInfo"></param>
    public override void onRemoveRecOperation(Actor3DRecOpInfo _opInfo)
    {
        // Only records whose BattleTeam is the player's own team are removed from the record
        // operation grid.
        if (_opInfo == null || _opInfo.BattleTeam != _m_sBattleMgr.SelfTeam)
        {
            return;
        }

        WCGGGUIWndBattleRecOperationBar.instance.RecOperationGrid.RemoveOperation(_opInfo);
    }

    public override void onActorOperationCancel(WCGActorLogic _caster, WCGActorOperation _operation)
    {
        // A cancellation goes to the same three receivers that onActorOperationComplete notifies
        // of a completion.
        WCGGGUIWndBattleRecOperationBar.instance.onActorOperationCancel(_caster, _operation);
        WCGBattleTeamRecOpMgr.instance.onActorOperationCancel(_caster, _operation);

        WCGGGUIWndBattleTechnologyTrees.instance.onActorOperationCancel(_caster, _operation);
    }

    public override void onAddResources(WCGBattleTeam _team, EWCGResouceType _type, float _value, WCGResourceSourcesType _sourceType)
    {
        // Resource gains and waste are recorded per team in its data analysis manager, and gains
        // are also tagged with their source type.
        _team.DataAnalysisMgr.addResourceSourceData(_type, _value, _sourceType );
    }

    public override void onResourcesWaste(WCGBattleTeam _team, EWCGResouceType _type, float _value)
    {
        _team.DataAnalysisMgr.addWasteResData(_type, _value);
    }
	#endregion 战斗中Remote操作
}
