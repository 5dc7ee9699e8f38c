/*
 * Runs a battle stage and the UI operation modes the player switches between during it. On
 * entering, each StageOperation subclass installs its own input listener, may select a hero,
 * building or skill in a shared singleton, and then refreshes or hides the area assist objects;
 * most clear that selection again on exit. The operations reach the battle manager through the
 * static battle stage instance, so they work only between the stage's construction and the end of
 * its quit. SetOperationState moves from one operation to the next, and subclasses fill in the
 * abstract hooks that the fixed enter, load, begin and quit steps call.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;


/// <summary>
/// Hero placement mode. It reads the hero's ref and level from the info once, at construction. On
/// entering it only swaps the input listener and refreshes the assist objects, selecting nothing,
/// and its exit does nothing.
/// </summary>
public class CreateHeroStageOp : StageOperation {
	public WCGActorRefObj _m_lActor;
	public WCGActorLevel _m_iLevel;
	public WCGBattleTeam _m_sTeam;

	public CreateHeroStageOp(WCGBattleTeam _team, WCGActorHeroMgr.WCGActorHeroInfo _heroInfo) {
		_m_lActor = _heroInfo.actorRef;
		_m_iLevel = _heroInfo.actorLevel;
		_m_sTeam = _team;
	}

	public override BattleUIState State
	{
		get { return BattleUIState.PUT_HERO; }
	}

	protected override void _OnEnter(StageOperation _exitState) {
		WCGSingleton<WCGInputListener>.instance.currentInput = new WCGBattleInputListener();

		// CheckAreaEnable is handed over as a delegate, so the assist manager asks the battle
		// manager about areas; this needs a live battle stage instance.
		WCGAreaAssistOpMgr.instance.refreshAllAssistObj(_AWCGGStageBattle.instance.BattleMgr.CheckAreaEnable);
	}

	protected override void _OnExit(StageOperation _enterState) {
	}
}


/// <summary>
/// The three PUT_BUILDING operations share the same enter and exit steps and differ only in which
/// selector call they make on entering.
/// </summary>
public class CreateActorBuildingStageOp : StageOperation {
	public WCGActorRefObj _m_arBuildingRefObj;
	public WCGActorLevel _m_iActorLevel;
	public WCGBattleTeam _m_sTeam;

	public CreateActorBuildingStageOp(WCGBattleTeam _team, WCGActorRefObj _buildingRefObj, WCGActorLevel _level) {
		_m_arBuildingRefObj = _buildingRefObj;
		_m_iActorLevel = _level;
		_m_sTeam = _team;
	}

	public override BattleUIState State
	{
		get { return BattleUIState.PUT_BUILDING; }
	}

	protected override void _OnEnter(StageOperation _exitState) {
		WCGSingleton<WCGInputListener>.instance.currentInput = new WCGBuildInputListener();
		WCGSingleton<WCGCreateBuilding>.instance.SelectActorBuilding(_m_iActorLevel, _m_sTeam);

		WCGAreaAssistOpMgr.instance.refreshAllAssistObj(_AWCGGStageBattle.instance.BattleMgr.CheckAreaEnable);

	}

	protected override void _OnExit(StageOperation _enterState) {
		// Clears the selection made on enter, so the next operation starts with none.
		WCGSingleton<WCGCreateBuilding>.instance.clearSelect();
	}
}


public class CreateBuildingStageOp : StageOperation {
	public WCGActorRefObj _m_arBuildingRefObj;
	public WCGActorLevel _m_iBuildingLevel;
	public WCGBattleTeam _m_sTeam;

	public CreateBuildingStageOp(WCGBattleTeam _team, WCGActorRefObj _buildingRefObj, WCGActorLevel _buildingLvl) {
		_m_arBuildingRefObj = _buildingRefObj;
		_m_iBuildingLevel = _buildingLvl;
		_m_sTeam = _team;
	}

	public override BattleUIState State
	{
		get { return BattleUIState.PUT_BUILDING; }
	}

	protected override void _OnEnter(StageOperation _exitState) {
		// A locked building makes entering do nothing: the input listener, selection and assist
		// objects stay as they were. The exit still clears the selection.
		if (!_m_sTeam.isUnlockBuilding(_m_arBuildingRefObj)) {
			return;
		}

		WCGSingleton<WCGInputListener>.instance.currentInput = new WCGBuildInputListener();
		WCGSingleton<WCGCreateBuilding>.instance.SelectBuilding(_m_iBuildingLevel, _m_sTeam);

		WCGAreaAssistOpMgr.instance.refreshAllAssistObj(_AWCGGStageBattle.instance.BattleMgr.CheckAreaEnable);
	}

	protected override void _OnExit(StageOperation _enterState) {
		WCGSingleton<WCGCreateBuilding>.instance.clearSelect();
	}
}


public class CreateHeroBuildingStageOp : StageOperation {
	public WCGActorHeroMgr.WCGActorHeroInfo _m_sHeroInfo;
	public WCGBattleTeam _m_sTeam;

	public CreateHeroBuildingStageOp(WCGBattleTeam _team, WCGActorHeroMgr.WCGActorHeroInfo _heroInfo) {
		_m_sHeroInfo = _heroInfo;
		_m_sTeam = _team;
	}

	public override BattleUIState State
	{
		get { return BattleUIState.PUT_BUILDING; }
	}

	protected override void _OnEnter(StageOperation _exitState) {
		WCGSingleton<WCGInputListener>.instance.currentInput = new WCGBuildInputListener();
		// Hands over the whole hero info rather than a level, unlike the two other building
		// operations.
		WCGSingleton<WCGCreateBuilding>.instance.SelectHeroBuilding(_m_sHeroInfo, _m_sTeam);

		WCGAreaAssistOpMgr.instance.refreshAllAssistObj(_AWCGGStageBattle.instance.BattleMgr.CheckAreaEnable);
	}

	protected override void _OnExit(StageOperation _enterState) {
		WCGSingleton<WCGCreateBuilding>.instance.clearSelect();
	}
}


public class UseSkillStageOp : StageOperation {
	private TeamSkillObj _m_sSkillObj;

	public UseSkillStageOp(TeamSkillObj _skillObj) {
		_m_sSkillObj = _skillObj;
	}

	public override BattleUIState State
	{
		get { return BattleUIState.USE_SKILL; }
	}

	protected override void _OnEnter(StageOperation _exitState) {
		WCGSingleton<WCGInputListener>.instance.currentInput = new WCGUseSkillInputListener();
		WCGSingleton<WCGUseSkill>.instance.SelectSkill(_m_sSkillObj);

		// Skill targeting hides every assist object instead of refreshing them.
		WCGAreaAssistOpMgr.instance.hideAll();
	}

	protected override void _OnExit(StageOperation _enterState) {
		// Drops the skill selected on enter.
		WCGSingleton<WCGUseSkill>.instance.ClearSelect();
	}
}


public class UseHeroSkillStageOp : StageOperation {
	private WCGActorRefObj _m_aHeroRef;
	private bool _m_bShowOp;

	public UseHeroSkillStageOp(WCGActorRefObj _heroRef, bool _showOp) {
		_m_aHeroRef = _heroRef;
		_m_bShowOp = _showOp;
	}

	public override BattleUIState State
	{
		get { return BattleUIState.USE_HERO_SKILL; }
	}

	protected override void _OnEnter(StageOperation _exitState) {
		// With no hero ref nothing is selected, but the exit still cancels any cast.
		if (_m_aHeroRef == null) {
			return;
		}
		// The hero is looked up by id in the self team's hero manager, so only the local team's
		// heroes are reached; the position argument is zero.
		WCGSingleton<WCGUseHeroSkill>.instance.SelectSkill(_AWCGGStageBattle.instance.BattleMgr.SelfTeam.heroMgr.getActorHeroInfo(_m_aHeroRef.id), _m_bShowOp, Vector2.zero);
	}

	protected override void _OnExit(StageOperation _enterState) {
		WCGSingleton<WCGUseHeroSkill>.instance.cancelCastSkill();
	}
}


public abstract class  _AWCGGStageBattle : _ATWCGBasicGameStage {
	protected ALStepCounter m_StepCounter = new ALStepCounter();

	/// <summary>
	/// Set by the constructor and cleared at the end of _onQuitStage; a newly constructed battle
	/// stage replaces any earlier one.
	/// </summary>
	protected static _AWCGGStageBattle _g_instance = null;


	/// <summary>
	/// Null means no operation, which State reports as NONE.
	/// </summary>
	protected StageOperation _m_eOperationState;
	protected WCGBattleMgr _m_sBattleMgr;

	private WCGMapGroupObj _m_goShowMapGroupObj;

	/// <summary>
	/// The camera forward scaled so that its y component is 1; it is worked out in _onEnterStage.
	/// </summary>
	private Vector3 _m_vMapGroupNormalizeForward;

	private long _m_lBackGroundMusicIndex;

	private bool _m_bCheck;

	protected _AWCGGStageBattle(
		long _mapId,
		long _battleId,
		float _timeScale,
		long _music,
		List<long> _teamSkillList,
		int _maxTeamSkillNum,
		List<WCGSimpleActorInfo> _extraCarryList,
		bool _check,
		List<EWCGWndType> _wndTypeList) {
		// The manager receives this stage directly; the static instance is set only after the
		// manager exists.
		_m_sBattleMgr = new WCGBattleMgr(this, _mapId, _battleId, _timeScale, _teamSkillList, _maxTeamSkillNum, _extraCarryList, _wndTypeList);
		_g_instance = this;
		_m_lBackGroundMusicIndex = _music;
		_m_bCheck = _check;
	}

	public static _AWCGGStageBattle instance
	{ get { return _g_instance; } }

	public override EWCGUIStageType stageType
	{
		get { return EWCGUIStageType.BATTLE; }
	}

	public override bool needCheckTutorial
	{
		get { return false; }
	}

	public override bool canShowGetItemNotice
	{
		get { return false; }
	}

	public StageOperation OperationState
	{
		get { return _m_eOperationState; }
	}

	public BattleUIState State
	{
		get { return _m_eOperationState == null ? BattleUIState.NONE : _m_eOperationState.State; }
	}

	public WCGBattleMgr BattleMgr
	{
		get { return _m_sBattleMgr; }
	}

	public WCGMapGroupObj mapGroupObj
	{
		get { return _m_goShowMapGroupObj; }
	}

	public Vector3 normalizeForward
	{
		get { return _m_vMapGroupNormalizeForward; }
	}

	public bool Check
	{
		get { return _m_bCheck; }
	}

	/// <summary>
	/// How far the battle's resources are loaded, from 0 to 1.
	/// </summary>
	public float totalLoadProcess
	{
		get { return _m_sBattleMgr.PreloadMgr.mapLoadProcess; }
	}

	/// <summary>
	/// Only a live network battle runs the actors that the server checks.
	/// </summary>
	public bool NeedCheckActor
	{
		get { return IsNetwork; }
	}

	/// <summary>
	/// Pops up a player's quick message over the battle.
	/// </summary>
	public void showQuickMessageNotice(int _groupId, long _uid, WCGQuickMessageRefObj _messageRef)
	{
		_AWCGOpponent player = null;
		// The loop scans every opponent without stopping, so when several share the uid the last
		// one wins; with no match the notice goes to the player for the group id.
		for (int i = 0; i < _m_sBattleMgr.BattleInfo.opponentList.Count; i++)
		{
			if (_m_sBattleMgr.BattleInfo.opponentList[i].uid == _uid)
				player = _m_sBattleMgr.BattleInfo.opponentList[i];
		}
		WCGGGUIWndBattleQuickMessageNotice.instance.addNewNotice(player != null ? player : _m_sBattleMgr.BattleInfo.GetPlayer(_groupId), _messageRef);
	}

	protected override void _onEnterStage() {
		WCGSingleton<WCGGame>.instance.mainCamera.openFog();

		WCGMapRefObj mapRef = _m_sBattleMgr.MapRef;
		WCGSingleton<WCGBattleCameraControl>.instance.Init(mapRef.min_camera_size, mapRef.max_camera_size);

		WCGShadowRenderMgr.instance.setShadowAlpha(mapRef.shadow_alpha);

		// Subscribed here and removed in _onQuitStage, so each group change while the stage is
		// live re-aims the camera.
		_m_sBattleMgr.onSelfGroupChg += OnSelfGroupChange;

		_m_goShowMapGroupObj = _m_sBattleMgr.BattleInfo.GetMapGroupObj();

		// The vector points from the camera position to the focus point.
		_m_vMapGroupNormalizeForward = _m_goShowMapGroupObj.group_camera_setting.cameraFocusPosition - _m_goShowMapGroupObj.group_camera_setting.cameraPosition;

		// Dividing by y makes y equal 1; for example (2, -4, 6) becomes (-0.5, 1, -1.5), and a
		// negative y flips the direction. When y is 0 the raw vector is kept.
		if (_m_vMapGroupNormalizeForward.y != 0f) {
			_m_vMapGroupNormalizeForward = _m_vMapGroupNormalizeForward / _m_vMapGroupNormalizeForward.y;
		}

		// Runs on the next frame. It reads the map group's camera setting again, normalizes the
		// forward vector, and places the audio listener at a distance made from the camera height
		// divided by that vector's y.
		ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(() => {
			// 计算影响听者的系数
			Vector3 _normalize_forward = _m_goShowMapGroupObj.group_camera_setting.cameraFocusPosition - _m_goShowMapGroupObj.group_camera_setting.cameraPosition;
			Vector3 _new_forward = _normalize_forward.normalized;
			// 要求音乐不会恶心，开启了声音侦听器的高度后音乐不要太环绕
			WCGSingleton<WCGGame>.instance.mainCamera.setAudioListenerPos((10f - _m_goShowMapGroupObj.group_camera_setting.cameraPosition.y) / _new_forward.y);
		}));

		WCGSingleton<WCGPlayAudioMgr>.instance.playBackgroundMusic(_m_lBackGroundMusicIndex);
		// When the scene has loaded, it calls _preloadSpecialNotice, which leads to the subclass's
		// _onTDSCeneLoaded once the notices are ready.
		_ATWCGBasicTDScene<WCGGTDSceneBattle>.instance.enterScene(_m_goShowMapGroupObj.scene, _preloadSpecialNotice);
	}

	protected void _preloadSpecialNotice() {
		// With no special notices, loading is complete at once.
		if (_m_sBattleMgr.MapRef.special_notice_list.Count <= 0) {
			_onAllLoaded();
		} else {
			// One step per notice. Each load's done callback adds a step, and the last one calls
			// _onAllLoaded; with three notices, three callbacks are needed.
			ALStepCounter _special_notice_step_count = new ALStepCounter();
			_special_notice_step_count.chgTotalStepCount(_m_sBattleMgr.MapRef.special_notice_list.Count);
			_special_notice_step_count.regAllDoneDelegate(_onAllLoaded);

			WCGSingleton<WCGGGUIAddSceneBattleSpecialNotice>.instance.enterScene();
			// The loads start only once the notice scene reports that it is initialized.
			WCGSingleton<WCGGGUIAddSceneBattleSpecialNotice>.instance.regInitDelegate(() => {
				for (int _i = 0; _i < _m_sBattleMgr.MapRef.special_notice_list.Count; ++_i) {
					WCGSingleton<WCGGGUIAddSceneBattleSpecialNotice>.instance.load(_m_sBattleMgr.MapRef.special_notice_list[_i],
						_special_notice_step_count.addDoneStepCount);
				}
			});

			// The tutorial scene is entered only if it is not entered already.
			if (!_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneTutorial>.instance.isEntered) {
				_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneTutorial>.instance.enterScene();
			}
		}
	}
	protected void _onAllLoaded() {
		_onTDSCeneLoaded();
	}

	protected override void _onQuitStage() {
		// Addition UI scenes are quit first; the tutorial, menu and tooltip scenes are quit only
		// if they were entered.
		WCGSingleton<WCGGGUIAddSceneBattleSpecialNotice>.instance.quitScene();

		if (_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneTutorial>.instance.isEntered) {
			_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneTutorial>.instance.quitScene();
		}

		WCGSingleton<WCGGGUIAddSceneBattleRaceFace>.instance.quitScene();

		if (_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBattleMenu>.instance.isEntered) {
			_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBattleMenu>.instance.quitScene();
		}

		if (_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneActorToolTip>.instance.isEntered) {
			_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneActorToolTip>.instance.quitScene();
		}

		// The subclass clears its resources while the battle manager and the static instance still
		// exist.
		_onClearBattleRes();

		WCGSingleton<WCGGame>.instance.mainCamera.resetAudioListenerPos();

		WCGSingleton<WCGInputListener>.instance.currentInput = null;
		WCGSingleton<WCGBattleCameraControl>.instance.Clear();

		_m_sBattleMgr.Clear();
		_m_sBattleMgr.end();

		WCGSingleton<WCGPlayerOperationMgr>.instance.Clear();
		// Unsubscribed so that a later group change no longer calls into this quit stage.
		_m_sBattleMgr.onSelfGroupChg -= OnSelfGroupChange;

		WCGSingleton<WCGGame>.instance.mainCamera.closeFog();
		// Cleared last; from here on, the operations and other callers get null from instance.
		_g_instance = null;
	}

	/// <summary>
	/// The old operation exits and is given the new one, then the field changes, then the new one
	/// enters and is given the old one. Either may be null, and null leaves no operation. Going
	/// from hero placement to a skill calls OnExit on the hero op with the skill op, then OnEnter
	/// on the skill op with the hero op.
	/// </summary>
	public void SetOperationState(StageOperation _state) {
		StageOperation _exitState = _m_eOperationState;

		if (_exitState != null) {
			_exitState.OnExit(_state);
		}

		_m_eOperationState = _state;

		if (_m_eOperationState != null) {
			_m_eOperationState.OnEnter(_exitState);
		}

		// The dispatch tip window follows the new state, however the state changed.
		_onSetOperationState();
	}

	private void _onSetOperationState() {
		// Shown only for PUT_ACTOR or PUT_HERO; every other state, including none, hides it.
		bool _show_put_actor_notice =
			_m_eOperationState != null &&
			(_m_eOperationState.State == BattleUIState.PUT_ACTOR || _m_eOperationState.State == BattleUIState.PUT_HERO);

		if (_show_put_actor_notice) {
			WCGGGUIWndSelectedDispatchTip.instance.showWnd();
		} else {
			WCGGGUIWndSelectedDispatchTip.instance.hideWnd();
		}
	}

	/// <summary>
	/// Re-aims the camera at the self team's group. It applies the group camera setting, fixes the
	/// position controller at the offset from the focus point to the camera, fixes the focus
	/// controller at zero, and passes the focus point and map to the battle camera control.
	/// </summary>
	public void OnSelfGroupChange() {
		WCGBattleTeam _sTeam = _m_sBattleMgr.SelfTeam;
		WCGCameraController.instance.setCamera(_sTeam.GroupObj.group_camera_setting);

		WCGCameraController.instance.chgOrthographicSize(3);
		WCGCameraController.instance.setCameraPosController(new ALCameraPosControllerStaticPos(_sTeam.GroupObj.group_camera_setting.cameraPosition - _sTeam.GroupObj.group_camera_setting.cameraFocusPosition));
		WCGCameraController.instance.setCameraFocusController(new ALCameraFocusControllerStaticPos(Vector3.zero));

		WCGSingleton<WCGBattleCameraControl>.instance.setCameraMapInfo(_sTeam.GroupObj.group_camera_setting.cameraFocusPosition, _m_sBattleMgr.MapRef);
		// Face rotation and minimap rotation are set in a mono task, which reads the camera
		// rotation when it runs, not now.
		ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(() => {
			FaceCameraMgr.instance.setRotation(WCGCameraController.instance.cameraRotation);
			WCGGGUIWndBattle.instance.RefreshMinimaRotation();
		}));

		WCGAreaAssistOpMgr.instance.hideAll();
		// Drops any operation in progress and runs its exit.
		SetOperationState(null);
	}

	public virtual void readyBattleData() {
		// Battle data is initialized before OnSelfGroupChange reads SelfTeam and its group object.
		_m_sBattleMgr.initBattleData();

		OnSelfGroupChange();
	}

	public virtual void initBattleUnit() {
		_m_sBattleMgr.initUnits();
	}

	/// <summary>
	/// Fog info and offset are refreshed first. The subclass hook runs before the manager begins
	/// the battle at the given tick time, and the after hook runs once it has.
	/// </summary>
	public virtual void beginBattle(long _tickTime) {

		WCGCameraController.instance.refreshFogInfo();
		WCGCameraController.instance.refreshFogOffset();

		_onBeginBattle();
		_m_sBattleMgr.beginBattle(_tickTime);
		_afterBeginBattle();
	}

	public abstract bool IsReplay
	{
		get;
	}
	public abstract bool IsNetwork { get; }
	public abstract bool IsTestBattle { get; }

	public abstract void onTick();

	public abstract void onTimerCheck();

	public abstract void onConfirmBuilding(WCGActorRefObj _buildingRef, WCGActorLevel _buildingLevel);

	protected abstract void _onTDSCeneLoaded();

	protected abstract void _onBeginBattle();
	protected abstract void _afterBeginBattle();

	protected abstract void _onClearBattleRes();

	public abstract void Victory(int _groupId, long _timeline);
	public abstract void Defeat(int _groupId, long _timeline);
	public abstract void Draw(long _timeline);

	public abstract void QuitBattle();

	public abstract void DoPlayerOperation(_AWCGPlayerOperation _operation);

	public abstract void doLocalBattleEnd();
	public abstract void doServerBattleEnd(List<int> _winGroupIds);

	public abstract void onTimeLineError();

	public abstract void onCameraPosChg();

	public abstract void onEnterBattleUIState(BattleUIState _battleUIState);
	public abstract void onExitBattleUIState(BattleUIState _battleUIState);

	public abstract void onActorKilled(WCGActorLogic _killer, WCGActorLogic _deader);
	public abstract void onActorInjuried(WCGActorLogic _caster, WCGActorLogic _instance);

	public abstract void onActorOperationComplete(WCGActorLogic _caster, WCGActorOperation _operation, long _timeline);
	public abstract void onActorOperationCancel(WCGActorLogic _caster, WCGActorOperation _operation);

	public abstract void onShowResourceInfo(EWCGResourceTipType _tipType, EWCGResouceType _resType, int _value, float _x, float _y, float _z, long _timeline);

	public abstract void showMiniMapNoticeInfo(Vector3 _worldPos, EWCGMiniMapNoticeType _noticeType);

	public abstract void showMiniMapRemarkInfo(Vector3 _worldPos, EWCGMapRemark _remarkType);

	public abstract void showRaceFaceInfo(int _groupId, long _faceId, WCGRaceRefObj _raceRef);

	public abstract void noticePopulationNotEnough();

	public abstract void showSpeciHurtInfo(EWCGSpecialHurtTipType _type, string _showTip, float _x, float _y, float _z);

	public abstract void onAddOperation(_AWCGTeamSchOpInfo _opInfo);
	public abstract void onRemoveOperation(_AWCGTeamSchOpInfo _opInfo);

	public abstract void onRemoveRecOperation(Actor3DRecOpInfo _opInfo);

	public abstract void onAddResources(WCGBattleTeam _team, EWCGResouceType _type, float _value, WCGResourceSourcesType _sourceType);

	public abstract void onResourcesWaste(WCGBattleTeam _team, EWCGResouceType _type, float _value);

	public abstract void noticeTextInfo(string _info);

	public abstract void noticeResNotEnough(EWCGResouceType _resType);
	public abstract void noticeBuildingBuildFail(long _buildingActorId);

	/// <summary>
	/// A null list does nothing. Each entry is reported on its own through the single-type
	/// overload, so a repeated type is reported twice.
	/// </summary>
	public void noticeResNotEnough(List<EWCGResouceType> _resType) {
		if (_resType == null) {
			return;
		}

		for (int _i = 0; _i < _resType.Count; ++_i) {
			noticeResNotEnough(_resType[_i]);
		}
	}

	public abstract void noticeResNotEnough();
}
