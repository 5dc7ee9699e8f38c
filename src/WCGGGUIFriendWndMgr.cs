/*
 * Gives the base manager the friend screen, friend list, add-friend window and center tips, and
 * exposes one manager created by the static initializer.
 */
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;

public class WCGGGUIFriendWndMgr : _AALUIWndMgr
{
	protected WCGGGUIFriendWndMgr() : base(true)
	{

	}

	public static WCGGGUIFriendWndMgr instance
	{
		get
		{
			if (_g_instance == null)
				_g_instance = new WCGGGUIFriendWndMgr();
			return _g_instance;
		}
	}
	
	private static WCGGGUIFriendWndMgr _g_instance = new WCGGGUIFriendWndMgr();

	protected override void _getLoadObjList(System.Collections.Generic.List<_AALBasicLoadObj> _recList)
	{
		// A null list returns before any entry is added.
		if (null == _recList)
			return;
		_recList.Add(WCGGGUIWndFriend.instance);
		_recList.Add(WCGGGUIWndFriendList.instance);
		_recList.Add(WCGGGUIWndAddFriend.instance);
		_recList.Add(WCGGGUIWndCenterTips.instance);
	}
}
