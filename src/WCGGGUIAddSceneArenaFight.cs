/*
 * Applies the same add-on scene pattern to the arena window: entering loads all arena objects with
 * setSceneInited as the callback, and quitting discards them.
 */
using UnityEngine;

/// <summary>
/// 竞技场添加场景.
/// </summary>
public class WCGGGUIAddSceneArenaFight : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneArenaFight>
{
	protected override void _onEnterScene()
	{
		WCGGGUIArenaFightWndMgr.instance.loadAllObj(setSceneInited);
	}

	protected override void _onQuitScene()
	{
		WCGGGUIArenaFightWndMgr.instance.discardAllObj();
	}

	protected override void _onSceneInited()
	{
		
	}

	public void hideScene(System.Action _delegate)
	{
		// hideScene invokes the delegate even when the scene is not entered, so callers can chain
		// on it unconditionally.
		if(!isEntered)
		{
			if(_delegate != null)
			{
				_delegate();
			}
			return;
		}
		WCGGGUIWndArenaFight.instance.hideWnd();
		if(_delegate != null)
		{
			_delegate();
		}
	}

	public void showScene()
	{
		if(!isEntered)
		{
			enterScene();
			regInitDelegate(WCGGGUIWndArenaFight.instance.showWnd);
		}
		else
		{
			WCGGGUIWndArenaFight.instance.showWnd();
		}
	}
}
