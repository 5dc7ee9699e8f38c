/*
 * Rebuilds a battle from stored reconnect bytes and shows it as a replay. enterReplayStage looks
 * up the dungeon, creates the stage with the given battle id and time scale, registers one
 * WCGNormalOpponent per room user, stores the bytes and enters the stage. After the map preload,
 * _onPreLoadDone reads the bytes as a battle-info reply, decompresses its zipped payload and
 * starts the battle manager from the decoded message before opening the replay UI scene. Many
 * event callbacks are empty, so hints, operation bars, notice markers and face icons stay silent.
 * Camera, resource, special-damage and minimap-remark display remain, and the local battle end
 * opens the settlement scene.
 */
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;

public class WCGGStageBattleReconectReply : _AWCGGStageBattle
{
	#region 成员变量
	/// <summary>
	/// Raw reconnect package; enterReplayStage sets it before enterStage, and _onPreLoadDone parses
	/// it.
	/// </summary>
	private byte[] _m_arReconnectDatas;							//用于通过解析进入战场时，将服务器的战场数据赋给本地
	#endregion
	#region 初始化
	public WCGGStageBattleReconectReply(long _mapId, long _battleId, float _timeScale, long _music, 
		List<long> _race_sk_list, int _maxNum, List<WCGSimpleActorInfo> _extraCarryList, bool _check, List<EWCGWndType> _wndTypeList)
        : base(_mapId, _battleId, _timeScale, _music, _race_sk_list, _maxNum, _extraCarryList, _check, _wndTypeList)
    {
    }

    /// <summary>
    /// Returns null after logging when the dungeon id has no reference entry. The bytes must be
    /// stored before enterStage, because _onPreLoadDone later parses them.
    /// </summary>
    public static WCGGStageBattleReconectReply enterReplayStage(
        long _battleId, ZALSALIO.p002_MatchOp.ZALSALIO_002_010_RetNormalRoomInfo roomInfo, byte[] _reconnectDatas, float _timeScale)
    {
        WCGDungeonRefObj _mapRef = WCGSingleton<WCGRefCoreMgr>.instance.dungeonMap.getRef(roomInfo.getDungeonId());
        if (_mapRef == null)
        {
            Debug.LogError("Can not find dungeon! dungeon id: " + roomInfo.getDungeonId());
            return null;
        }

        WCGGStageBattleReconectReply battleStage = new WCGGStageBattleReconectReply(
            _mapRef.mapId, 
            _battleId, 
            _timeScale, 
            _mapRef.battle_music, 
            _mapRef.race_sk_list, 
            _mapRef.add_race_sk_num, 
            _mapRef.cpt_lvl_extra_carry_list, 
            _mapRef.check, 
            _mapRef.hide_wnd_type_list
        );

        //根据回放玩家列表将玩家归属信息写入战场对象中
        for (int i = 0; i < roomInfo.getUserInfo().Count; i++)
        {
            _AWCGOpponent opponent = new WCGNormalOpponent(battleStage, roomInfo.getUserInfo()[i]);
            battleStage._m_sBattleMgr.BattleInfo.RegPlayer( opponent );
        }

        battleStage._m_arReconnectDatas = _reconnectDatas;

        battleStage.enterStage();

        return battleStage;
    }
	#endregion
	#region 任务属性
	/// <summary>
	/// 当前地图是否是回放
	/// </summary>
	public override bool IsReplay
	{
		// Replay and not network, the reverse of the live stage's flags.
		get { return true; }
	}

	/// <summary>
	/// 当前地图是否是网战
	/// </summary>
	public override bool IsNetwork
	{
		get { return false; }
	}

	/// <summary>
	/// 当前地图是否是测试战斗
	/// </summary>
	public override bool IsTestBattle
	{
		get { return false; }
	}
	#endregion
	#region Local操作
	/// <summary>
    /// 失败方设置
    /// </summary>
    /// <param name="_groupId"></param>
    /// <param name="_timeline"></param>
    public override void Defeat(int _groupId, long _timeline)
    {
        _m_sBattleMgr.Defeat(_groupId, _timeline);
    }
    #endregion Local操作
	#region Remote操作
	/// <summary>
    /// 本地战斗逻辑结束
    /// </summary>
    public override void doLocalBattleEnd()
    {
        // In this stage, the local battle end is what opens the settlement scene;
        // doServerBattleEnd below does nothing.
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBattleSettlement>.instance.enterScene();
    }

    /// <summary>
    /// 服务器通知战斗结束
    /// </summary>
    public override void doServerBattleEnd(List<int> _winGroupIds)
    {
    }

    public override void onTimeLineError()
    {
    }

    /// <summary>
    /// 地图事件发出视角变动
    /// </summary>
    public override void onCameraPosChg()
    {
        // Same camera refresh as the live stage, without the teammate perspective update.
        WCGGGUIWndBattle.instance.SetBattleMiniMapVisualBoxPosV3(WCGCameraController.instance.curFocusPos);
        WCGSingleton<WCGCreateBuilding>.instance.RefreshBuilding();
        WCGSingleton<WCGUseSkill>.instance.RefreshSkill();
        WCGSingleton<WCGUseHeroSkill>.instance.RefreshSkillPos();
    }

    /// <summary>
    /// 进入战场UI状态事件
    /// </summary>
    /// <param name="_battleUIState"></param>
    public override void onEnterBattleUIState(BattleUIState _battleUIState)
    {
    }

    /// <summary>
    /// 离开战场UI状态事件
    /// </summary>
    /// <param name="_battleUIState"></param>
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

    public override void onShowResourceInfo(EWCGResourceTipType _tipType, EWCGResouceType _resType, int _value, float _x, float _y, float _z, long _timeline)
    {
        Vector3 poem;
        poem.x = _x;
        poem.y = _y;
        poem.z = _z;
        if (_resType == EWCGResouceType.GOLD || _resType == EWCGResouceType.ROUGH)
        {
            WCGGGUIWndBloodNoOp.instance.showResourceInfo(_tipType, poem, _resType, _value.ToString(), _timeline);
        }
    }

    public override void showSpeciHurtInfo(EWCGSpecialHurtTipType _tipType, string _showTip, float _x, float _y, float _z)
    {
        Vector3 poem;
        poem.x = _x;
        poem.y = _y;
        poem.z = _z;
        WCGGGUIWndBloodNoOp.instance.showSpecialHurtInfo(_tipType, poem, _showTip == null ? WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*" + _tipType) : _showTip);
    }

    /// <summary>
    /// 迷你地图角色冒叹号显示操作
    /// </summary>
    /// <param name="_worldPos"></param>
    /// <param name="_noticeType"></param>
    public override void showMiniMapNoticeInfo(Vector3 _worldPos, EWCGMiniMapNoticeType _noticeType)
    {
    }

    public override void showMiniMapRemarkInfo(Vector3 _worldPos, EWCGMapRemark _remarkType)
    {
        // Map remarks still show in this stage, while notice markers are suppressed by the empty
        // showMiniMapNoticeInfo.
        WCGGGUIWndBattle.instance.miniMap.showMiniMapRemark(_worldPos, _remarkType);
    }

    /// <summary>
    /// 显示小图标提示信息
    /// </summary>
    /// <param name="_groupId"></param>
    /// <param name="_faceId"></param>
    /// <param name="_raceRef"></param>
    public override void showRaceFaceInfo(int _groupId, long _faceId, WCGRaceRefObj _raceRef)
    {
    }

    public override void onAddOperation(_AWCGTeamSchOpInfo _opInfo)
    {
    }

    public override void onRemoveOperation(_AWCGTeamSchOpInfo _opInfo)
    {
    }

    public override void DoPlayerOperation(_AWCGPlayerOperation _operation)
    {
    }

    public override void noticeBuildingBuildFail(long _buildingActorId)
    {
    }

    public override void noticeResNotEnough()
    {
    }

    public override void noticeResNotEnough(EWCGResouceType _resType)
    {
    }

    public override void noticeTextInfo(string _info)
    {
    }

    public override void noticePopulationNotEnough()
    {
    }
    public override void onConfirmBuilding(WCGActorRefObj _buildingRef, WCGActorLevel _buildingLevel)
    {
    }
    #endregion
    #region 状态驱动
    public override void onTick()
    {
    }

    public override void onAddResources(WCGBattleTeam _team, EWCGResouceType _type, float _value, WCGResourceSourcesType _sourceType) 
    {
    }
    public override void onTimerCheck()
    {
    }
	#endregion
	#region 战斗退出
	/// <summary>
	/// 退出战斗
	/// </summary>
	public override void QuitBattle()
    {
        //游戏默认让镜头回复视野
        FaceCameraMgr.instance.reset();
        // Unlike the live stage, no operation records are output or cleared on quit.
        ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(WCGGStageMain.instance.enterStage));
    }
	#endregion 战斗退出
	#region 战斗结果
    /// <summary>
    /// 胜利方设置
    /// </summary>
    /// <param name="_groupId"></param>
    /// <param name="_timeline"></param>
    public override void Victory(int _groupId, long _timeline)
    {
        _m_sBattleMgr.Victory(_groupId, _timeline);
    }

    /// <summary>
    /// 平局设置
    /// </summary>
    /// <param name="_timeline"></param>
    public override void Draw(long _timeline)
    {
        _m_sBattleMgr.Draw(_timeline);
    }
	#endregion 战斗结果
	#region 战斗开始
	protected override void _onBeginBattle()
    {
        // Calls enterSeePoint with false for every cell, with i over mapWidth and j over
        // mapLength, before installing the NormalStageOp state.
        for (int i = 0; i < BattleMgr.Map.mapWidth; i++)
        {
            for (int j = 0; j < BattleMgr.Map.mapLength; j++)
            {
                BattleMgr.Map.enterSeePoint(i, j, false);
            }
        }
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
        _m_sBattleMgr.PreloadMgr.PreloadMap(_onPreLoadDone);
    }  

    /// <summary>
    /// initBattleUnit and beginBattle are empty overrides here; the battle state comes from
    /// beginFromBattleInfo in _onPreLoadDone.
    /// </summary>
    public override void initBattleUnit()
    {
    }

    public override void beginBattle(long _tickTime)
    {
    }
    #endregion 战斗开始
    protected void _onPreLoadDone()
    {
        readyBattleData();
        // Two-stage decode: the stored bytes are read as a reply package, its zipped battle info
        // is decompressed by SevenZipTransition, and the result is read as the battle info
        // message.
        ZALSALIO.p010_BattleOp.ZALSALIO_010_002_RetCurBattleInfo _rCbI = new ZALSALIO.p010_BattleOp.ZALSALIO_010_002_RetCurBattleInfo();
        _rCbI.readPackage(_m_arReconnectDatas);
        //服务器同步的战场数据
        ZALSALIO.p010_BattleOp.ZALSALIO_010_002_CurBattleInfo _msg = new ZALSALIO.p010_BattleOp.ZALSALIO_010_002_CurBattleInfo();
        _msg.readPackage(WCGSingleton<SevenZipTransition>.instance.Decoder(_rCbI.getZippedBattleInfo()));

        // Starts the battle manager from the decoded snapshot before any UI scene is opened.
        _m_sBattleMgr.beginFromBattleInfo(_msg);


        // Opens the replay UI scene instead of the battle scene and hands it setStageInited as its
        // init delegate.
        _ATWCGBasicUIScene<WCGGUISceneReplay>.instance.enterScene();
        _ATWCGBasicUIScene<WCGGUISceneReplay>.instance.regInitDelegate(setStageInited);
    }

    /// <summary>
    /// 移除界面上添加完整的工作
    /// </summary>
    /// <param name="_opInfo"></param>
    public override void onRemoveRecOperation(Actor3DRecOpInfo _opInfo)
    {
    }

    public override void onActorOperationCancel(WCGActorLogic _caster, WCGActorOperation _operation)
    {
    }

    public override void onResourcesWaste(WCGBattleTeam _team, EWCGResouceType _type, float _value)
    {
    }
}
