/*
 * Add-on scene for the custom battle ready screen. It loads and discards its objects through the
 * ready window manager and shows or hides WCGGGUIWndCustomBattleReady.
 */
using UnityEngine;

/// <summary>
/// 划水准备界面.
/// </summary>
public class WCGGGUIAddSceneCustomBattleReady : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCustomBattleReady>
{
	protected override void _onEnterScene()
	{
		WCGGGUICustomBattleReadyWndMgr.instance.loadAllObj(setSceneInited);
	}
	
	protected override void _onQuitScene()
	{
		WCGGGUICustomBattleReadyWndMgr.instance.discardAllObj();
		// Leaving the ready screen also quits the spectator and room-change scenes when they are
		// entered, so neither stays open after it closes.
		if(WCGGGUIAddSceneCustomBattleAudience.instance.isEntered)// 关闭观战
		{
			WCGGGUIAddSceneCustomBattleAudience.instance.quitScene();
		}
		if(WCGGGUIAddSceneCustomBattleRoomChange.instance.isEntered)
		{
			WCGGGUIAddSceneCustomBattleRoomChange.instance.quitScene();
		}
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
		WCGGGUIWndCustomBattleReady.instance.hideWnd();
		if(_delegate != null)
		{
			_delegate();
		}
	}
	
	/// <summary>
	///  显示窗口.
	/// </summary>
	public void showScene()
	{
		if(!isEntered)
		{
			enterScene();
			regInitDelegate(WCGGGUIWndCustomBattleReady.instance.showWnd);
		}
		else
		{
			WCGGGUIWndCustomBattleReady.instance.showWnd();
		}
	}
}
