/*
 * Add-on scene for the custom battle room. Objects load through the room window manager on entry
 * and are discarded on quit, and showScene opens the room window on a chosen tab.
 */
using UnityEngine;

/// <summary>
/// 划水房间
/// </summary>
public class WCGGGUIAddSceneCustomBattleRoom : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCustomBattleRoom>
{
	protected override void _onEnterScene()
	{
		WCGGGUICustomBattleRoomWndMgr.instance.loadAllObj(setSceneInited);
	}
	
	protected override void _onQuitScene()
	{
		WCGGGUICustomBattleRoomWndMgr.instance.discardAllObj();
	}
	
	protected override void _onSceneInited()
	{
		
	}
	
	/// <summary>
	///  隐藏窗口.
	/// </summary>
	public void hideScene(System.Action _delegate)
	{
		if(!isEntered)
		{
			if(_delegate != null)
			{
				_delegate();
			}
			return;
		}
		WCGGGUIWndCustomBattleRoom.instance.hideWnd();
		if(_delegate != null)
		{
			_delegate();
		}
	}
	
	/// <summary>
	///  显示窗口.
	/// </summary>
	public void showScene(EWCGCustomBattleRoomTab _tabView)
	{
		if(!isEntered)
		{
			enterScene();
			// On both paths showWnd runs before UpdateRoomView. The tab is reapplied even when the
			// scene is already entered, so repeated calls can switch tabs.
			regInitDelegate(()=>
			{
				WCGGGUIWndCustomBattleRoom.instance.showWnd();
				WCGGGUIWndCustomBattleRoom.instance.UpdateRoomView(_tabView);
			});
		}
		else
		{
			WCGGGUIWndCustomBattleRoom.instance.showWnd();
			WCGGGUIWndCustomBattleRoom.instance.UpdateRoomView(_tabView);
		}
	}
}
