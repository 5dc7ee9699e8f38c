/*
 * Add-on scene for spectating. Entering loads all spectator objects and quitting discards them.
 * hideScene hides the spectator window, and showScene shows it, going through regInitDelegate when
 * the scene has to be entered first.
 */
using UnityEngine;

/// <summary>
/// 观战
/// </summary>
public class WCGGGUIAddSceneCustomBattleAudience : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCustomBattleAudience>
{
	protected override void _onEnterScene()
	{
		WCGGGUICustomBattleAudienceWndMgr.instance.loadAllObj(setSceneInited);
	}
	
	protected override void _onQuitScene()
	{
		WCGGGUICustomBattleAudienceWndMgr.instance.discardAllObj();
	}
	
	protected override void _onSceneInited()
	{
		
	}
	
	/// <summary>
	///  隐藏窗口.
	/// </summary>
	public void hideScene(System.Action _delegate)
	{
		// The delegate runs on both paths: immediately when the scene is not entered, and after
		// hiding otherwise.
		if(!isEntered)
		{
			if(_delegate != null)
			{
				_delegate();
			}
			return;
		}
		WCGGGUIWndCustomBattleAudienceShow.instance.hideWnd();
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
			regInitDelegate( ()=>{
				WCGGGUIWndCustomBattleAudienceShow.instance.showWnd();
			});
		}
		else
		{
			WCGGGUIWndCustomBattleAudienceShow.instance.showWnd();
		}
	}

}
