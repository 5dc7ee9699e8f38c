/// <summary>
/// 比赛的阵容scene
/// </summary>
public class WCGGGUISceneRandomCardsTeam : _ATWCGBasicUIScene<WCGGGUISceneRandomCardsTeam> {
    public override EWCGUISceneType sceneType { get { return EWCGUISceneType.RANDOM_CARDS_TEAM; } }
    public override bool needCheckTutorial { get { return false; } }
    public override bool canShowGetItemNotice { get { return false; } }
    public override EWCGUIViewType viewType { get { return EWCGUIViewType.RANDOM_CARDS_TEAM; } }

    protected override void _onEnterScene() {
        // Loads every window of the random cards team manager and passes setSceneInited to run
        // once loading completes.
        WCGGGUIRandomCardsTeamWndMgr.instance.loadAllObj(setSceneInited);
    }

    protected override void _onQuitScene() {
        // Discards the windows loaded on entry, then leaves the quick chat addition scene if it is
        // entered.
        WCGGGUIRandomCardsTeamWndMgr.instance.discardAllObj();

        // 同时退出聊天场景
        if (_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneQuickChat>.instance.isEntered) {
            _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneQuickChat>.instance.quitScene();
        }
    }

    protected override void _onSceneInited() {
        showScene();
    }
	
	/// <summary>
	/// When the scene is entered, hides the five team windows. _delegate runs synchronously in both
	/// branches, so callers get it even when the scene was never entered.
	/// </summary>
	public void hideScene(System.Action _delegate)
	{
		if (!isEntered)
		{
			if (_delegate != null)
			{
				_delegate();
			}
			return;
		}
		WCGGGUIWndRandomCardsTeam.instance.hideWnd();
		WCGGGUIWndRandomCardsTeamReady.instance.hideWnd();
		WCGGGUIWndRandomCardsTeamMember.instance.hideWnd();
		WCGGGUIWndMatchMap.instance.hideWnd();
		WCGGGUIWndRandomCardsSelect.instance.hideWnd();
		if (_delegate != null)
		{
			_delegate();
		}
	}

    public void showScene() {
        // If the scene is not yet entered, the team and match map windows are shown from an init
        // delegate after entering; otherwise they are shown at once.
        if (!isEntered) {
            enterScene();
            regInitDelegate(delegate {
                WCGGGUIWndRandomCardsTeam.instance.showWnd();
               
                WCGGGUIWndMatchMap.instance.showWnd();
            });
        }
        else {
            WCGGGUIWndRandomCardsTeam.instance.showWnd();
           
            WCGGGUIWndMatchMap.instance.showWnd();
        }

        // 聊天界面是单例场景
        if (!_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneQuickChat>.instance.isEntered) {
            _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneQuickChat>.instance.EnterScene(false, null, null, delegate {
                // The chat type depends on the size of the player's own camp: 1 player gives
                // ROOM_MEMBER_ONLY, and 3 players give ALL_USER.
                WCGGGUIWndQuickChat.instance.chgQuickChatViewType(WCGSingleton<WCGMatchMgr>.instance.selfCamp.playerList.Count <= 1 ? EWCGRoomChatType.ROOM_MEMBER_ONLY : EWCGRoomChatType.ALL_USER);
            });
            _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneQuickChat>.instance.regInitDelegate(delegate {
                WCGGGUIWndQuickChat.instance.setChatUIView(EWCGChatUIView.QUALIFYING_CHAT);
            });
        }
    }

    protected override void _onSceneCheckDone() { }

    protected override void _onEnterView(EWCGUIViewType _viewType) { }
}
