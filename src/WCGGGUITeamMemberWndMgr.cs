/*
 * Gives the base manager the team member list, the waiting-for-agreement window, center tips and
 * the friend invite bar. The team member scene loads and discards this set through instance.
 */
using GarvaFen;

public class WCGGGUITeamMemberWndMgr : _AALUIWndMgr
{
	private static WCGGGUITeamMemberWndMgr _g_instance = null;
	
	public WCGGGUITeamMemberWndMgr()
		: base(true)
	{
		
	}
	
	public static WCGGGUITeamMemberWndMgr instance
	{
		get
		{
			// Created on first access.
			if (null == _g_instance)
			{
				_g_instance = new WCGGGUITeamMemberWndMgr();
			}
			return _g_instance;
		}
	}
	
	protected override void _getLoadObjList(System.Collections.Generic.List<_AALBasicLoadObj> _recList)
	{
		if (null == _recList)
			return;
        _recList.Add(WCGGGUIWndTeamMember.instance);//组队成员列表
        _recList.Add(WCGGGUIWndWaitingAgree.instance);//等待好友队友同意
        _recList.Add(WCGGGUIWndCenterTips.instance);
        _recList.Add(WCGGGUIWndFriendInviteListBar.instance);//邀请好友列表
	}
};
