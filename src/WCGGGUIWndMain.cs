/*
 * Drives the main lobby window. When the prefab is first built, it wraps the prefab's widgets in
 * helper objects and binds its buttons to scene and window changes. On each show it refreshes the
 * avatar, currency items, red-dot counts and feature locks from the singleton managers, then
 * requests season and arena info. Show and hide add and remove the message handlers that keep
 * these views and the season countdown live. The player-info and unread-mail listeners live from
 * init until discard. Reset clears per-session state, and discard drops the helpers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndMain : _ATALBasicUIWnd<WCGGGUIMonoMain> {
	/// <summary>
	/// One item per entry of the prefab's resource list, created in _onWndInitDone. Each item's
	/// resType decides which currency value it shows.
	/// </summary>
	private List<WCGGGUIWndCommonResItem>	_m_wPlayerResList = null;
	private List<WCGGGUIWndDungeonItem>		_m_lDungeonSingleItemList	= null;
	private List<WCGGGUIWndDungeonTeamItem> _m_lDungeonTeamItemList		= null;
	private WCGGGUIWndPlayerIcon            _m_wPlayerIcon              = null;
	private WCGGGUIWndCommonRedTip          _m_wFriendAppRedTipWnd      = null;
	private WCGGGUIWndCommonRedTip          _m_wAtlasRedTipWnd          = null;
	private WCGGGUIWndGrade                 _m_wGradesWnd               = null;
	/// <summary>
	/// One lock per entry of the prefab's lock list. Each lock's wnd.type is looked up in the
	/// unlock table by _showLockWnd.
	/// </summary>
	private List<WCGGGUIWndCommonLock>      _m_lLockWndList             = null;
	//赛季倒计时
	private float							_m_lCountDownDoneTime		= 0f;	//倒计时结束时间
	/// <summary>
	/// Whole-second value last written to the countdown label. remainTimeChange rewrites the text
	/// only when the truncated remaining time differs from it.
	/// </summary>
	private float							_m_lShowTime				= 0f;	//剩余时间显示时间
	private WCGGGUIWndDungeonFightAIItem	_m_wDungeonFightAIItem		= null;

    public WCGGGUIWndMain() : base(EALUIWndLayer.NORMAL) {
    }

    /// <summary>
    /// Created eagerly. The getter also recreates it if the field is ever null.
    /// </summary>
    static private WCGGGUIWndMain _g_instance = new WCGGGUIWndMain();
    static public WCGGGUIWndMain instance {
        get {
            if(_g_instance == null) {
                _g_instance = new WCGGGUIWndMain();
            }
            return _g_instance;
        }
    }

    protected override string	_monoAssetPath { get { return WCGGGUIMonoMain.assetPath; } }
	protected override string	_monoObjName { get { return WCGGGUIMonoMain.objName; } }
	protected override ALResourceCore	_resourceCore { get { return WCGGameResCore.instance; } }

	/// <summary>
	/// Runs on every show. Each registration here is undone in _onHideWnd, so the UPDATE tick and
	/// friend-request handlers fire only while the window is visible. _refreshWindow reads helpers
	/// built in _onWndInitDone and depends on init having run first.
	/// </summary>
	protected override void _onShowWnd() {
		WinMsg.RegisterMsg(WinMsgType.ON_ADD_APP,		_onAddFriendApp);
		WinMsg.RegisterMsg(WinMsgType.ON_REMOVE_APP,	_onRemoveFriendApp);
		WinMsg.RegisterMsg(WinMsgType.ON_GET_SEASON_INFO,_onGetSeasonInfo);
		WinMsg.RegisterMsg(WinMsgType.UPDATE,			_onTimerUpdate);
		WCGSingleton<WCGPlayerResourceMgr>.instance.onResourceCountChg		  += _onPlayerResCountChange;
		_refreshWindow();
		WCGSingleton<WCGSeasonMgr>.instance.reqSeasonInfo();
		WCGSingleton<WCGSeasonMgr>.instance.req2V2OpenState();
		WCGSingleton<WCGEquitableArenaMgr>.instance.reqEquitableArenaInfo();
		// Shows the email-binding button and its related objects when BindEmailAdress is true, and
		// hides them otherwise.
		this.chgEmailBindingView(WCGSingleton<WCGPlayerMgr>.instance.playerInfo.BindEmailAdress);

		//显示环境
		_ATWCGBasicAdditionUIScene<WCGPUIAddSceneVersion>.instance.enterScene();
	}
	/// <summary>
	/// Mirror of _onShowWnd. The stored countdown deadline is kept, so after a later show the tick
	/// resumes against the same absolute time.
	/// </summary>
	protected override void _onHideWnd() {
		WinMsg.UnregisterMsg(WinMsgType.ON_ADD_APP,		_onAddFriendApp);
		WinMsg.UnregisterMsg(WinMsgType.ON_REMOVE_APP,	_onRemoveFriendApp);
		WinMsg.UnregisterMsg(WinMsgType.ON_GET_SEASON_INFO,_onGetSeasonInfo);
		WinMsg.UnregisterMsg(WinMsgType.UPDATE,			_onTimerUpdate);
		WCGSingleton<WCGPlayerResourceMgr>.instance.onResourceCountChg		  -= _onPlayerResCountChange;
		//退出环境显示
		_ATWCGBasicAdditionUIScene<WCGPUIAddSceneVersion>.instance.quitScene();
	}

	/// <summary>
	/// Empties the item lists and resets the child widgets but keeps the helper objects and the
	/// resource list for reuse. Unlike _onDiscard, it leaves the init-time listeners registered.
	/// </summary>
	protected override void _onReset() {
		if(_m_lDungeonSingleItemList != null) {
			_m_lDungeonSingleItemList.Clear();
		}
		if(_m_lDungeonTeamItemList != null) {
			_m_lDungeonTeamItemList.Clear();
		}
		if(_m_wPlayerIcon != null) {
			_m_wPlayerIcon.resetWnd();
		}
		if(_m_wFriendAppRedTipWnd != null) {
			_m_wFriendAppRedTipWnd.resetWnd();
		}
		if (_m_wAtlasRedTipWnd != null) {
			_m_wAtlasRedTipWnd.resetWnd();
		}
		if(_m_wPlayerResList != null) {
            for(int i = 0; i < _m_wPlayerResList.Count; ++i) {
                _m_wPlayerResList[i].resetWnd();
            }
        }
		if(_m_wGradesWnd != null) {
			_m_wGradesWnd.resetWnd();
		}
		if(_m_lLockWndList != null) {
			_m_lLockWndList.Clear();
		}
	}

	/// <summary>
	/// Tears down what _onWndInitDone built: it discards widgets, drops references, and removes the
	/// player-info and unread-mail listeners added there. The resource list is emptied but not set
	/// to null.
	/// </summary>
	protected override void _onDiscard() {
		if(_m_lDungeonSingleItemList != null) {
			_m_lDungeonSingleItemList.Clear();
		}
		_m_lDungeonSingleItemList = null;
		if(_m_lDungeonTeamItemList != null) {
			_m_lDungeonTeamItemList.Clear();
		}
		_m_lDungeonTeamItemList = null;
		if(_m_wPlayerIcon != null) {
            _m_wPlayerIcon.discard();
        }
		_m_wPlayerIcon = null;
		if(_m_wFriendAppRedTipWnd != null) {
			_m_wFriendAppRedTipWnd.discard();
		}
		_m_wFriendAppRedTipWnd = null;
		if (_m_wAtlasRedTipWnd != null) {
			_m_wAtlasRedTipWnd.discard();
		}
		_m_wAtlasRedTipWnd = null;
		if(_m_wPlayerResList != null) {
            for(int i = 0; i < _m_wPlayerResList.Count; ++i) {
                _m_wPlayerResList[i].discard();
            }
            _m_wPlayerResList.Clear();
        }
		if(_m_wGradesWnd != null) {
			_m_wGradesWnd.discard();
		}
		_m_wGradesWnd = null;
		if(_m_lLockWndList != null) {
			_m_lLockWndList.Clear();
		}
		_m_lLockWndList = null;
		WinMsg.UnregisterMsg(WinMsgType.ON_PLAYER_INFO_CHANGE, _onPlayerInfoChg);
		WCGSingleton<WCGEmailMgr>.instance.UnReadMailRemindAction -= _emailUpdate;
	}

    /// <summary>
    /// Does nothing when wnd is null. Each optional widget is wrapped only when its mono reference
    /// exists, which is why the refresh helpers null-check those fields. The resource and lock
    /// lists are always created, possibly empty, and later loops iterate them without checks.
    /// </summary>
    protected override void _onWndInitDone() {
        if(wnd == null) {
            return;
        }
		WinMsg.RegisterMsg(WinMsgType.ON_PLAYER_INFO_CHANGE, _onPlayerInfoChg);
		WCGSingleton<WCGEmailMgr>.instance.UnReadMailRemindAction += _emailUpdate;
        ALUGUICommon.combineBtnClick(wnd.settingBtn, _onClickSet);
		ALUGUICommon.combineBtnClick(wnd.battleRecordBtn, _onClickBattleRecordBtn);
		ALUGUICommon.combineBtnClick(wnd.btnCardAtlas, _onClickCardAtlas);
		ALUGUICommon.combineBtnClick(wnd.shopBtn, _onClickShopBtn);
		ALUGUICommon.combineBtnClick(wnd.btnFriend, _onClickFriendBtn);
		ALUGUICommon.combineBtnClick(wnd.customBattleBtn, _onClickCustomBattleBtn);
		ALUGUICommon.combineBtnClick(wnd.btnPVE, _onClickPVEBtn);
		
		ALUGUICommon.combineBtnClick(wnd.btnQualifying, _onClickQualifyingBtn);
		ALUGUICommon.combineBtnClick(wnd.emailBindingBtn, _onClickEmailBindingBtn);

		ALUGUICommon.combineBtnClick(wnd.wonderfulVideoBtn, _onLiveBtnClick);

		if(wnd.emailMonoInfo != null){
			ALUGUICommon.combineBtnClick(wnd.emailMonoInfo.mailSystemBtn, _onClickEmailBtnClick);
		}
		
		_m_lDungeonSingleItemList	= new List<WCGGGUIWndDungeonItem>();
		_m_lDungeonTeamItemList		= new List<WCGGGUIWndDungeonTeamItem>();
		//创建玩家角色头像
		if(wnd.monoPlayerIcon != null) {
			_m_wPlayerIcon = new WCGGGUIWndPlayerIcon(wnd.monoPlayerIcon);
            _setPlayerIcon(WCGSingleton<WCGPlayerMgr>.instance.playerInfo);
		}
		//创建好友申请红点表
		if(wnd.monoFriendRedTip != null) {
			_m_wFriendAppRedTipWnd = new WCGGGUIWndCommonRedTip(wnd.monoFriendRedTip);
		}
		//创建图集红点
		if (wnd.monoAtlasRedTip != null) {
			_m_wAtlasRedTipWnd = new WCGGGUIWndCommonRedTip (wnd.monoAtlasRedTip);
		}
		//创建玩家资源
		_m_wPlayerResList = new List<WCGGGUIWndCommonResItem>();
		if(wnd.monoResList != null) {
            for(int i = 0; i < wnd.monoResList.Count; ++i) {
                _m_wPlayerResList.Add(new WCGGGUIWndCommonResItem(wnd.monoResList[i]));
            }
        }
		_m_lLockWndList = new List<WCGGGUIWndCommonLock>();
		//创建全部的 回收锁
		if(wnd.monoLockList != null) {
			for(int i = 0; i < wnd.monoLockList.Count; ++i) {
				_m_lLockWndList.Add(new WCGGGUIWndCommonLock(wnd.monoLockList[i]));
			}
		}
		if(wnd.emailMonoInfo != null){
			// Seeds the mail badge with the current unread count, so it is correct without waiting
			// for an UnReadMailRemindAction event.
			_emailUpdate(WCGSingleton<WCGEmailMgr>.instance.NotReadEmailNum);
		}
	}

	private void _refreshWindow() {
		//刷新玩家头像 (the account may have changed since the window was built)
		_setPlayerIcon(WCGSingleton<WCGPlayerMgr>.instance.playerInfo);
		//刷新玩家资源
		_showPlayerRes();
		//刷新好友推荐红点表
		_showFriendRedTip();
		//刷新图集红点
		_showAtlasRedTip();
		//刷新解锁界面
		_showLockWnd();
	}

	private void _showPlayerRes() {
        WCGGGUIWndCommonResItem targetRes = null;
        // Pulls every item's value from the resource manager. _onPlayerResCountChange covers
        // single changes between refreshes.
        for(int i = 0; i < _m_wPlayerResList.Count; ++i) {
            targetRes = _m_wPlayerResList[i];
            targetRes.setItem(WCGSingleton<WCGPlayerResourceMgr>.instance.getValue(targetRes.resType), null);
        }
    }

    private void _showFriendRedTip() {
		if(_m_wFriendAppRedTipWnd != null) {
			// Shows the full pending application count, recomputed on each add or remove message
			// rather than adjusted by one.
			_m_wFriendAppRedTipWnd.showRedTipNum(WCGSingleton<WCGFriendMgr>.instance.appList.Count);
		}
	}

	private void _showAtlasRedTip(){
		if (_m_wAtlasRedTipWnd != null) {
			// The atlas red dot counts the cards the card manager reports as combinable.
			_m_wAtlasRedTipWnd.showRedTipNum (WCGSingleton<WCGCardInfoMgr>.instance.getAllCanCombineCardNum ());
		}
	}

	private void _showLockWnd() {
		WCGGGUIWndCommonLock targetLock = null;
		WCGFunctionUnlockRefObj lockRef	= null;
		for(int i = 0; i < _m_lLockWndList.Count; ++i) {
			targetLock = _m_lLockWndList[i];
			if(targetLock == null) {
				continue;
			}
			// The lock's wnd type is the key into the unlock table.
			lockRef = WCGSingleton<WCGRefCoreMgr>.instance.unlockMap.getRef((int)targetLock.wnd.type);
			// With no unlock entry the feature is never locked. Otherwise the lock stays visible
			// until its condition group is enabled.
			if(lockRef == null || WCGSingleton<WCGTutorialConditionDeal>.instance.IsEnable(lockRef.condition_group_obj)){
				targetLock.hideWnd();
			} else {
				targetLock.showWnd();
			}
		}
    }

	/// <summary>
	/// Receives the seconds left until the season deadline.
	/// </summary>
	private void remainTimeChange(float _leftTime) {
        // Zero or negative values hide the timer by scaling it to 0. This includes the time before
        // any season info arrives, because the deadline is still 0.
        if(_leftTime <= 0) {
            ALUGUICommon.setUIObjScale(wnd.rectTime, 0);
            return;
        }
        // Example: 3539.6 and 3539.1 both truncate to 3539, so only the first of those ticks
        // rewrites the label. The label changes again at 3538.9.
        if((int)_leftTime != _m_lShowTime) {
            _m_lShowTime = (int)_leftTime;
            ALUGUICommon.setUIObjScale(wnd.rectTime, 1);
            ALUGUICommon.setLabelTxt(wnd.txtTime, WCGTimeUtil.SecondsToTime_Two(_leftTime));
        }
    }

	private void _onAddFriendApp(params System.Object[] objs) {
		_showFriendRedTip();
	}

	private void _onRemoveFriendApp(params System.Object[] objs) {
		_showFriendRedTip();
	}

    private void _onGetSeasonInfo(params System.Object[] objs) {
        // objs[1] is taken as seconds remaining and turned into an absolute deadline on the
        // realtime clock. For example, 3600 received at realtime 100 gives 3700.
        // realtimeSinceStartup is not affected by Time.timeScale.
        _m_lCountDownDoneTime = (int)(objs[1]) + Time.realtimeSinceStartup;
    }

    private void _onTimerUpdate(params System.Object[] objs) {
        // Called on every UPDATE message while the window is shown. With a deadline of 3700 at
        // realtime 160.4, it passes 3539.6.
        remainTimeChange(_m_lCountDownDoneTime - Time.realtimeSinceStartup);
    }

	/// <summary>
	/// Updates only the first item whose resType matches. Other items keep their values until the
	/// next _showPlayerRes.
	/// </summary>
	private void _onPlayerResCountChange(EWCGCurrency _type, long _srcValue, long _nowValue) {
        WCGGGUIWndCommonResItem targetRes = null;
        for(int i = 0; i < _m_wPlayerResList.Count; ++i) {
            targetRes = _m_wPlayerResList[i];
            if(targetRes == null) {
                continue;
            }
            if(targetRes.resType == _type) {
                targetRes.setItem(_nowValue, null);
                break;
            }
        }
    }

	private void _emailUpdate(int _unReadNum) {
        if(wnd == null || wnd.emailMonoInfo == null) {
            return;
        }
        // Exactly one object group is visible: the unread group when the count is above 0, the
        // read group when it is 0 or less.
        ALUGUICommon.setLabelTxt(wnd.emailMonoInfo.unReadNumText, _unReadNum);
        for(int i = 0; i < wnd.emailMonoInfo.unReadMailShowList.Count; ++i) {
            ALUGUICommon.setGameObjEnable(wnd.emailMonoInfo.unReadMailShowList[i], _unReadNum > 0);
        }
        for(int i = 0; i < wnd.emailMonoInfo.ReadMailShowList.Count; ++i) {
            ALUGUICommon.setGameObjEnable(wnd.emailMonoInfo.ReadMailShowList[i], _unReadNum <= 0);
        }
    }

	private void _onClickEmailBtnClick(GameObject go) {
		WCGGGUIWndEmail.instance.showWnd();
	}

	//设置头像
	private void _setPlayerIcon(WCGPlayerInfo _playerInfo) {
        // A null info leaves the current avatar unchanged.
        if(_playerInfo == null) {
            return;
        }
		if(_m_wPlayerIcon != null) {
			_m_wPlayerIcon.setPlayerIcon(_playerInfo);
		}
	}

    private void _onClickBeginFight(GameObject obj) {
        _ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterDefaultView();
    }

	//设置
	private void _onClickSet(GameObject _go) {
		_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneSetOption>.instance.enterScene();
	}

	//战斗录像
	private void _onClickBattleRecordBtn(GameObject _go){
		WCGSingleton<WCGBattleRecordMgr>.instance .reqBattleRecordList();
	}

	//排位战
	private void _onClickQualifyingBtn(GameObject _go){
		_ATWCGBasicUIScene<WCGGUISceneQualifying>.instance.enterScene();
	}

	private void _onClickEmailBindingBtn(GameObject _go){
		_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneEmailBinding>.instance.enterScene();
	}

	/// <summary>
	/// Public so other code can toggle the binding entry. It does nothing before the window is
	/// built.
	/// </summary>
	public void chgEmailBindingView(bool _show){
		if (wnd == null) {
			return;
		}
		ALUGUICommon.setGameObjEnable (wnd.emailBindingBtn, _show);
		if (wnd.emailBindingGoList != null) {
			for (int i = 0; i < wnd.emailBindingGoList.Count; i++) {
				ALUGUICommon.setGameObjEnable(wnd.emailBindingGoList[i], _show);
			}
		}
	}

	private void _onPlayerInfoChg(params System.Object[] _objs) {
		// The as cast yields null for an argument that is not a WCGPlayerInfo, and _setPlayerIcon
		// ignores null. The lock refresh still runs.
		WCGPlayerInfo playerInfo = _objs[0] as WCGPlayerInfo;
		_setPlayerIcon(playerInfo);
		_showLockWnd();
	}

	//打开图集界面
	void _onClickCardAtlas (GameObject _go) {
		_ATWCGBasicUIScene<WCGGGUISceneCardAtlas>.instance.enterScene();
	}

	//点击商店按钮
	private void _onClickShopBtn( GameObject _go ) {
		// The callback given to the shop scene re-enters the main scene and registers
		// enterDefaultView as its enter delegate. The friend, PVE and custom battle buttons pass
		// the same callback.
		_ATWCGBasicUIScene<WCGGUISceneShop>.instance.EnterScene( () => {
			_ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterScene();
			_ATWCGBasicUIScene<WCGGUISceneMain>.instance.regEnterDelegate( _ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterDefaultView );
		});
	}

	//点击好友按钮
	private void _onClickFriendBtn( GameObject _go ) {
		_ATWCGBasicUIScene<WCGGUISceneFriend>.instance.EnterScene( () => {
			_ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterScene();
			_ATWCGBasicUIScene<WCGGUISceneMain>.instance.regEnterDelegate( _ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterDefaultView );
		});
	}
	//点击自定义布阵按钮
	private void _onClickCustomBattleBtn( GameObject _go ) {
		// With at least one saved group, the custom battle scene opens in the Ready view. With
		// none, it opens in Select.
		if(WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.GroupInfoList.Count > 0){
		 _ATWCGBasicUIScene<WCGGUISceneCustomBattle>.instance.EnterScene (EWCGCustomBattleViewType.CustomBattleViewType_Ready,() => {
				_ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterScene();
				_ATWCGBasicUIScene<WCGGUISceneMain>.instance.regEnterDelegate( _ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterDefaultView );
			});
		}else{
			_ATWCGBasicUIScene<WCGGUISceneCustomBattle>.instance.EnterScene( EWCGCustomBattleViewType.CustomBattleViewType_Select,() => {
				_ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterScene();
				_ATWCGBasicUIScene<WCGGUISceneMain>.instance.regEnterDelegate( _ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterDefaultView );
			});
		}
	}
	//pve按钮
	private void _onClickPVEBtn( GameObject _go ) {
		_ATWCGBasicUIScene<WCGGUIScenePVEBattle>.instance.EnterScene( () => {
			_ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterScene();
			_ATWCGBasicUIScene<WCGGUISceneMain>.instance.regEnterDelegate( _ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterDefaultView );
		});
	}
    private void _onLiveBtnClick(GameObject _go)
    {
        _ATWCGBasicUIScene<WCGGUISceneLive>.instance.enterScene();
    }
}
