/*
 * Singleton friend list window on the normal UI layer. When its view finishes init, it wraps the
 * mono's friend grid. While shown, it listens for friend messages and forwards them to that grid,
 * either as a full refresh or as a single-row update. It also shows the no-friend mark whenever
 * the manager's list is empty.
 */
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndFriendList : _ATALBasicUIWnd<WCGGGUIMonoFriendList>
{
	//---------------------------------------------------singleton--------------------------------->data system needed!

	//---var---
	private static WCGGGUIWndFriendList _g_instance = new WCGGGUIWndFriendList();

	/// <summary>
	/// The static field is filled when the type initialises, so the null branch runs only if that
	/// field is cleared. The protected constructor stops other code from creating a second window.
	/// </summary>
	public static WCGGGUIWndFriendList instance
	{
		get
		{
			if (_g_instance == null)
			{
				_g_instance = new WCGGGUIWndFriendList();
			}
			return _g_instance;
		}
	}

	//---------------------------------------------------variable----------------------->data system needed

	//---var---
	private WCGGGUIWndFriendGrid _m_wFriendSubWnd;

	//------------------------------------value--------------------------------
	override protected string _monoAssetPath { get { return WCGGGUIMonoFriendList.assetPath; } }
	override protected string _monoObjName { get { return WCGGGUIMonoFriendList.objName; } }
	override protected ALResourceCore _resourceCore { get { return WCGGameResCore.instance; } }

	//---------------------------------------------------function-------------------------------------------->logic needed!

	//---constructive function---
	protected WCGGGUIWndFriendList()
		: base(EALUIWndLayer.NORMAL)
	{
	}

	//---public function---

	//---protected function---

	protected override void _onShowWnd()
	{
		// Every message registered here is unregistered in _onHideWnd, so a hidden window gets no
		// friend updates and is fully refreshed when shown again.
		WinMsg.RegisterMsg(WinMsgType.ON_REMOVE_FRIEND, _onRemoveFriend);
        WinMsg.RegisterMsg(WinMsgType.ON_FRIEND_ONLINE_CHANGE, _onFriendOnlineChanged);
        WinMsg.RegisterMsg(WinMsgType.ON_USER_STATE_CHANGE, _onFriendPlayerStateChanged);
        // Name and icon changes share one handler, which updates a single row in place.
        WinMsg.RegisterMsg(WinMsgType.ON_FRIEND_NAME_CHANGED, _onFriendInfoChanged);
        WinMsg.RegisterMsg(WinMsgType.ON_FRIEND_ICON_CHANGED, _onFriendInfoChanged);
		refreshWindow();
	}

	protected override void _onHideWnd()
	{
        WinMsg.UnregisterMsg(WinMsgType.ON_REMOVE_FRIEND, _onRemoveFriend);
        WinMsg.UnregisterMsg(WinMsgType.ON_FRIEND_ONLINE_CHANGE, _onFriendOnlineChanged);
        WinMsg.UnregisterMsg(WinMsgType.ON_USER_STATE_CHANGE, _onFriendPlayerStateChanged);
        WinMsg.UnregisterMsg(WinMsgType.ON_FRIEND_NAME_CHANGED, _onFriendInfoChanged);
        WinMsg.UnregisterMsg(WinMsgType.ON_FRIEND_ICON_CHANGED, _onFriendInfoChanged);
	}

	protected override void _onReset()
	{
		if (_m_wFriendSubWnd != null)
		{
			_m_wFriendSubWnd.resetWnd();
		}
	}

	protected override void _onDiscard()
	{
		if (_m_wFriendSubWnd != null)
		{
			_m_wFriendSubWnd.discard();
		}
		_m_wFriendSubWnd = null;
	}

	protected override void _onWndInitDone()
	{
		if (null == wnd)
		{
			return;
		}

		if (wnd.monoFriend != null)
		{
			_m_wFriendSubWnd = new WCGGGUIWndFriendGrid(wnd.monoFriend);
		}
	}

	/// <summary>
	/// Turns the friend grid's scrolling on or off.
	/// </summary>
	public void enableScrollRect(bool _isEnable)
	{
		if (null == wnd || null == wnd.monoFriend || null == wnd.monoFriend.scrollRect)
		{
			return;
		}
		wnd.monoFriend.scrollRect.enabled = _isEnable;
	}

	/// <summary>
	/// Scrolls the friend grid back to its top.
	/// </summary>
	public void friendGridmoveTop()
	{
		if (null == _m_wFriendSubWnd || null == wnd.monoFriend.scrollRect)
		{
			return;
		}
		_m_wFriendSubWnd.moveToVerticalRate(0f);
	}

	//刷新界面
	public void refreshWindow()
	{
		if (_m_wFriendSubWnd != null)
		{
            _m_wFriendSubWnd.refreshWindow();
		}
        // Scale 0 hides the no-friend mark when at least one friend exists, and scale 1 shows it
        // otherwise. The count is read after the grid refresh.
        ALUGUICommon.setUIObjScale(wnd.rectNonFriendMark, WCGSingleton<WCGFriendMgr>.instance.friendList.Count > 0 ? 0f : 1f);
	}

	//---private function---
	private void _onRemoveFriend(params object[] _objs)
	{
		if (_m_wFriendSubWnd != null)
		{
            // The message's first argument must be a boxed long UID, because unboxing to long
            // fails for any other type.
            _m_wFriendSubWnd.onRemoveFriend((long)_objs[0]);
		}

        // The mark is only shown here, never hidden, because removing a friend cannot raise the
        // count above zero.
        if(WCGSingleton<WCGFriendMgr>.instance.friendList.Count == 0)
		{
            ALUGUICommon.setUIObjScale(wnd.rectNonFriendMark, 1f);
		}
	}

	private void _onFriendOnlineChanged(params object[] _objs)
	{
		// Online and state changes rebuild the whole grid, which also re-sorts the friend list.
		if (_m_wFriendSubWnd != null)
		{
            _m_wFriendSubWnd.refreshWindow();
		}
	}

    private void _onFriendPlayerStateChanged(params object[] _objs)
    {
        if (_m_wFriendSubWnd != null)
        {
            _m_wFriendSubWnd.refreshWindow();
        }
    }

    private void _onFriendInfoChanged(params object[] _objs)
    {
        if (_m_wFriendSubWnd != null)
        {
            // The first argument must be a WCGFriendInfo. The grid ignores null, and does nothing
            // when no row has that UID.
            _m_wFriendSubWnd.onFriendInfoChanged((WCGFriendInfo)_objs[0]);
        }
    }
}
