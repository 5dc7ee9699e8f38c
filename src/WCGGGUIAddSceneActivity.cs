/*
 * Wraps the activity window set as an add-on scene. Entering loads every object through the
 * activity window manager. showScene either enters first and queues showWnd through
 * regInitDelegate, or shows the window directly when the scene is already entered.
 */
using UnityEngine;

/// <summary>
/// 活动添加场景.
/// </summary>
public class WCGGGUIAddSceneActivity : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneActivity>
{
	protected override void _onEnterScene()
	{
		WCGGGUIActivityWndMgr.instance.loadAllObj(setSceneInited);
	}

	protected override void _onQuitScene()
	{
		WCGGGUIActivityWndMgr.instance.discardAllObj();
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
		WCGGGUIWndActivityWnd.instance.hideWnd();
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
			regInitDelegate(()=>WCGGGUIWndActivityWnd.instance.showWnd());
		}
		else
		{
			WCGGGUIWndActivityWnd.instance.showWnd();
		}
	}
}
