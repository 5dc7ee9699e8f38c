using System;
using GarvaFen;
using UnityEngine;

/// <summary>
/// Main lobby stage, kept as a lazily created single instance.
/// </summary>
public class WCGGStageMain : _ATWCGBasicGameStage {
	private static WCGGStageMain _g_instance = new WCGGStageMain();

	public System.Action enterOverDelegate
	{ get { return _m_dEnterOverDelegate; }
		set { _m_dEnterOverDelegate = value; }
	}

	private ALStepCounter _m_scStepCounter;
	private System.Action _m_dEnterOverDelegate;

	public static WCGGStageMain instance
	{
		get{
			if(_g_instance == null){
				_g_instance = new WCGGStageMain();
			}
			return _g_instance;
		}
	}

	protected WCGGStageMain() {
		_m_scStepCounter = new ALStepCounter();
	}

	public override EWCGUIStageType stageType
	{
		get { return EWCGUIStageType.MAIN; }
	}

	public override bool needCheckTutorial
	{
		get { return true; }
	}

	public override bool canShowGetItemNotice
	{
		get { return true; }
	}

	protected override void _onEnterStage() {
		WCGSingleton<WCGGame>.instance.mainCamera.closeFog();

		_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLoadingMist>.instance.enterScene();
		_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLoadingMist>.instance.regInitDelegate(_onEnterMainScene);
	}
    /// <summary>
    /// One step is counted: the main scene load. The delegate is registered after the reset, so
    /// each entry starts a fresh count.
    /// </summary>
    private void _onEnterMainScene() {
        _m_scStepCounter.resetStepInfo();
        _m_scStepCounter.chgTotalStepCount(1);

        _m_scStepCounter.regAllDoneDelegate(_onStageInitStepDone);
        _ATWCGBasicTDScene<WCGGTDSceneMain>.instance.enterScene(WCGGameCommonInfo.instance.obj.mainSceneIndex, _onTDSceneLoaded);
        WCGFpsAndPingMgr.instance.tick();
        WCGSingleton<WCGSDKBindMgr>.instance.autoCheckGuestBind();
    }

	private void _onTDSceneLoaded() {
		_m_scStepCounter.addDoneStepCount();
	}

	protected override void _onQuitStage() {
		_m_dEnterOverDelegate = null;
	}

	/// <summary>
	/// Runs once the scene has loaded: it closes the loading mist, starts music 10001, marks the
	/// stage inited, routes by user state, and then calls the enter-over callback if one is set.
	/// </summary>
	protected void _onStageInitStepDone() {
		_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLoadingMist>.instance.quitScene();
		WCGSingleton<WCGPlayAudioMgr>.instance.playBackgroundMusic(10001);

		setStageInited();

		_refreshStageByUserState();

		if (_m_dEnterOverDelegate != null) {
			_m_dEnterOverDelegate();
		}
	}

	/// <summary>
	/// Whether the main view may open: a view behind a locked function (one whose unlock entry has
	/// a condition group that does not hold) shows the unlock tip and stays closed; views with no
	/// function, or functions with no unlock entry, always open.
	/// </summary>
	public bool judgeViewEnterEnable(EWCGUIViewType _viewType) {
		EWCGFunctionType funcType;
		switch (_viewType) {
			case EWCGUIViewType.QUALIFYING: funcType = EWCGFunctionType.QUALIFYING; break;
			case EWCGUIViewType.CUSTON_BATTLE_VIEWTYPE_READY:
			case EWCGUIViewType.CUSTON_BATTLE_VIEWTYPE_SELECT:
			case EWCGUIViewType.CUSTON_BATTLE_VIEWTYPE_ROOM_LIST: funcType = EWCGFunctionType.CUSSTOM_BATTLE; break;
			case EWCGUIViewType.PVE_BATTLE: funcType = EWCGFunctionType.PVE_BATTLE; break;
			case EWCGUIViewType.FRIEND: funcType = EWCGFunctionType.FRIEND; break;
			case EWCGUIViewType.SHOP_DAILY:
			case EWCGUIViewType.SHOP_SUMMON:
			case EWCGUIViewType.SHOP_GEM:
			case EWCGUIViewType.SHOP_GIFT:
			case EWCGUIViewType.SHOP_RECHARGE:
			case EWCGUIViewType.SHOP_GUIDE: funcType = EWCGFunctionType.SHOP; break;
			case EWCGUIViewType.CARD_ATLAS: funcType = EWCGFunctionType.CARD_ATLAS; break;
			default: return true;
		}

		WCGFunctionUnlockRefObj lockRef = WCGSingleton<WCGRefCoreMgr>.instance.unlockMap.getRef((int)funcType);
		if (lockRef == null || WCGSingleton<WCGTutorialConditionDeal>.instance.IsEnable(lockRef.condition_group_obj)) {
			return true;
		}
		WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage(lockRef.unlock_tip));
		return false;
	}

	/// <summary>
	/// Shows the main stage with the scene the player's state calls for: a stage already built
	/// routes at once, otherwise it routes when its entry is done.
	/// </summary>
	public void enterStageByPlayerState() {
		if (isInited && ALGameStageCore.instance.curGameStage == this) {
			_refreshStageByUserState();
			return;
		}
		enterStage();
	}

	public void RequestBattleState() {
		WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_002_MatchOp.make_004_ReqBattleState());
	}


	/// <summary>
	/// When a custom team or team member entry is already held locally, the matching view opens,
	/// and leaving it opens the main view. Otherwise the server is asked, and the main view is not
	/// entered here.
	/// </summary>
	private void _refreshStageByUserState() {
		EWCGUserState _user_state = WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UserState;

		if (_user_state == EWCGUserState.CUSTOM_TEAMING) {
			if (WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.GroupInfoList.Count > 0) {
				_ATWCGBasicUIScene<WCGGUISceneCustomBattle>.instance.EnterScene(
					EWCGCustomBattleViewType.CustomBattleViewType_Ready,
					() => {
						_ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterScene();
						_ATWCGBasicUIScene<WCGGUISceneMain>.instance.regEnterDelegate(_ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterDefaultView);
					});
			} else {
				WCGSingleton<WCGCustomBattleProtocolMgr>.instance.sendQueryRoomInfoMsg();
			}
		} else if (_user_state == EWCGUserState.TEAMING) {
			if (WCGSingleton<WCGTeamMemberMgr>.instance.getTeamMemberInfoByUID(WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID) != null) {
				if (!_ATWCGBasicUIScene<WCGGUISceneTeamMember>.instance.isEntered) {
					_ATWCGBasicUIScene<WCGGUISceneTeamMember>.instance.EnterScene(() => {
						_ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterScene();
						_ATWCGBasicUIScene<WCGGUISceneMain>.instance.regEnterDelegate(_ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterDefaultView);
					});
				}
			} else {
				WCGSingleton<WCGTeamMemberProtocol>.instance.sendReqMatchTeamInfo();
			}
		} else {
			_ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterScene();
			// In the confirming state the main view opens and the pending match confirmation info
			// is requested.
			if (_user_state == EWCGUserState.CONFIRMING) {
				WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_002_MatchOp.make_020_ReqQueryMatchConfirmInfo());
			}
		}
	}
}
