/*
 * Add-on scene for the casual mode. Entering loads all casual-mode objects and quitting discards
 * them. showScene shows WCGGGUIWndCasual, deferring through regInitDelegate when the scene must be
 * entered first.
 */
using UnityEngine;

/// <summary>
/// 休闲模式.
/// </summary>
public class WCGGGUIAddSceneCasual : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCasual>
{

	protected override void _onEnterScene()
	{
		WCGGGUICasualWndMgr.instance.loadAllObj(setSceneInited);
	}
	
	protected override void _onQuitScene()
	{
		WCGGGUICasualWndMgr.instance.discardAllObj();
	}
	
	protected override void _onSceneInited()
	{
		
	}
	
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
		WCGGGUIWndCasual.instance.hideWnd();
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
			regInitDelegate(WCGGGUIWndCasual.instance.showWnd);
		}
		else
		{
			WCGGGUIWndCasual.instance.showWnd();
		}
	}
}
