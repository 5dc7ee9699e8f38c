/*
 * Keeps a single guild-member window whose grid sub-window is built once the view object exists,
 * then filled from the guild manager's member list. Showing the window subscribes three messages
 * and fills the grid, and hiding removes the same three. Every message handler calls
 * refreshWindow, which re-reads the list only while the window is shown. Reset and discard are
 * passed on to the grid, and discard also drops it.
 */
using UnityEngine;

using GarvaFen;

/// <summary>
/// 公会成员
/// </summary>
public class WCGGGUIWndGuildMember : _AWCGGGUIBasicWnd<WCGGGUIMonoGuildMember>
{
	
	public WCGGGUIWndGuildMemberGrid _m_wMemGrid;
	
	private static WCGGGUIWndGuildMember _g_instance = new WCGGGUIWndGuildMember();
	public static WCGGGUIWndGuildMember instance
	{
		get
		{
			if (_g_instance == null)
			{
				_g_instance = new WCGGGUIWndGuildMember();
			}
			
			return _g_instance;
		}
	}
	
	public WCGGGUIWndGuildMember() : base(EALUIWndLayer.NORMAL){}
	
	protected override string _monoAssetPath
	{
		get{return WCGGGUIMonoGuildMember.assetPath;}
	}
	
	protected override string _monoObjName
	{
		get{return WCGGGUIMonoGuildMember.objName;}
	}
	
	protected override ALResourceCore _resourceCore
	{
		get{return WCGGameResCore.instance;}
	}
	
	protected override void _onShowWnd()
	{
		// Each registration here has a matching UnregisterMsg in _onHideWnd, so a new message must
		// be added in both places or its handler stays registered after hiding.
		WinMsg.RegisterMsg(WinMsgType.ON_GUILD_MEMBER_LIST_CHANGE, _onRetGuildMemberList);
		WinMsg.RegisterMsg(WinMsgType.ON_MEMBER_ONLINE_STATE_CHANGE, _onMemberOnlineStateChange);
		WinMsg.RegisterMsg(WinMsgType.ON_REFRESH_GUILD_MEMBER, _onGuildMemberRefreshList);
		
		if (null != _m_wMemGrid)
		{
			_m_wMemGrid.showWnd();
			_m_wMemGrid.setMemberList(WCGSingleton<WCGGuildMgr>.instance.guild.memberList);
		}
	}
	
	protected override void _onHideWnd()
	{
		WinMsg.UnregisterMsg(WinMsgType.ON_GUILD_MEMBER_LIST_CHANGE, _onRetGuildMemberList);
		WinMsg.UnregisterMsg(WinMsgType.ON_MEMBER_ONLINE_STATE_CHANGE, _onMemberOnlineStateChange);
		WinMsg.UnregisterMsg(WinMsgType.ON_REFRESH_GUILD_MEMBER, _onGuildMemberRefreshList);
	}
	
	protected override void _onReset()
	{
		if (null != _m_wMemGrid)
		{
			_m_wMemGrid.resetWnd();
		}
	}
	
	protected override void _onDiscard()
	{
		if (null != _m_wMemGrid)
		{
			_m_wMemGrid.discard();
		}
		_m_wMemGrid = null;
	}
	
	protected override void _onWndInitDone()
	{
		if (null == wnd)
		{
			return;
		}
		// If the view has no grid object, _m_wMemGrid stays null and every other hook skips the
		// grid.
		if (null != wnd.monoMemGrid)
		{
			_m_wMemGrid = new WCGGGUIWndGuildMemberGrid(wnd.monoMemGrid);
		}
	}
	
	public void refreshWindow()
	{
		// The isShow check ignores list changes that arrive while hidden, because the next
		// _onShowWnd loads the whole list again.
		if (null != _m_wMemGrid && isShow)
		{
			_m_wMemGrid.setMemberList(WCGSingleton<WCGGuildMgr>.instance.guild.memberList);
		}
	}

    private void _onRetGuildMemberList(params object[] _objs)
    {
        this.refreshWindow();
    }

    private void _onMemberOnlineStateChange(params object[] _objs)
    {
        this.refreshWindow();
    }

    private void _onGuildMemberRefreshList(params object[] _objs)
    {
        this.refreshWindow();
    }
	
}
