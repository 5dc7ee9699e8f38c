/*
 * Gives the base manager the custom battle windows: the select and ready screens, PK bar, friend
 * invite bar, chat bar and center tips. They sit behind a shared manager created lazily.
 */
using GarvaFen;

public class WCGGGUICustomBattleWndMgr : _AALUIWndMgr
{
	private static WCGGGUICustomBattleWndMgr _g_instance = null;

	public WCGGGUICustomBattleWndMgr()
		: base(true)
	{

	}

	public static WCGGGUICustomBattleWndMgr instance
	{
		get
		{
			// The first read builds the manager; later reads return the same object.
			if (null == _g_instance)
			{
				_g_instance = new WCGGGUICustomBattleWndMgr();
			}
			return _g_instance;
		}
	}

	protected override void _getLoadObjList(System.Collections.Generic.List<_AALBasicLoadObj> _recList)
	{
		if (null == _recList)
			return;
        _recList.Add(WCGGGUIWndCustomBattleSelect.instance);
        _recList.Add(WCGGGUIWndCustomBattleReady.instance);
        _recList.Add(WCGGGUIWndCustomBattlePKBar.instance);
        // The team member manager lists this invite bar as well.
        _recList.Add(WCGGGUIWndFriendInviteListBar.instance);
        _recList.Add(WCGGGUIWndCustomBattleChatBar.instance);
        _recList.Add(WCGGGUIWndCenterTips.instance);
	}
}
