/*
 * Add-on scene for the room slot-change panel. Entering loads its objects and quitting discards
 * them. showScene shows WCGGGUIWndCustomBattleRoomChange, deferring through regInitDelegate if the
 * scene is not yet entered.
 */
using UnityEngine;

/// <summary>
/// 划水匹配房间空位变更
/// </summary>
public class WCGGGUIAddSceneCustomBattleRoomChange : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCustomBattleRoomChange>
{
	protected override void _onEnterScene()
	{
		WCGGGUICustomBattleRoomChangeWndMgr.instance.loadAllObj(setSceneInited);
	}
	
	protected override void _onQuitScene()
	{
		WCGGGUICustomBattleRoomChangeWndMgr.instance.discardAllObj();
	}
	
	protected override void _onSceneInited()
	{
		
	}
	
	/// <summary>
	///  隐藏窗口.
	/// </summary>
	public void hideScene(System.Action _delegate)
	{
		// When the scene is not entered, nothing is hidden but the delegate is still invoked.
		if(!isEntered)
		{
			if(_delegate != null)
			{
				_delegate();
			}
			return;
		}
		WCGGGUIWndCustomBattleRoomChange.instance.hideWnd();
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
			regInitDelegate(WCGGGUIWndCustomBattleRoomChange.instance.showWnd);
		}
		else
		{
			WCGGGUIWndCustomBattleRoomChange.instance.showWnd();
		}
	}
}
