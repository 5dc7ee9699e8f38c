/*
 * Presents the card atlas as an add-on scene and also opens the card level-up completion window on
 * demand.
 */
using UnityEngine;

/// <summary>
/// 卡牌图鉴添加场景.
/// </summary>
public class WCGGGUIAddSceneCardAtlas : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCardAtlas>
{
	protected override void _onEnterScene()
	{
		WCGGGUIWndCardAtlas.instance.load(setSceneInited);
	}

	protected override void _onQuitScene()
	{
		// Entry loads only WCGGGUIWndCardAtlas, but quitting discards every object held by the
		// card atlas window manager.
		WCGGGUICardAtlasWndMgr.instance.discardAllObj();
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
		WCGGGUIWndCardAtlas.instance.hideWnd();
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
			regInitDelegate( ()=>{
				WCGGGUIWndCardAtlas.instance.showWnd();
			});
		}
		else
		{
			WCGGGUIWndCardAtlas.instance.showWnd();
		}
	}
	
	/// <summary>
	/// 显示卡牌升级完成界面.
	/// </summary>
	public void showCardUpComplete(WCGCardInfo _cardInfo)
	{
		// Works whether or not the scene is entered. The single card is wrapped in a one-element
		// list and passed to init, directly if the window is loaded, otherwise from the load
		// callback.
		if(WCGGGUIWndCardCardUpComplete.instance.isLoaded)
		{
			WCGGGUIWndCardCardUpComplete.instance.init(new System.Collections.Generic.List<WCGCardInfo> { _cardInfo });
		}
		else
		{
			WCGGGUIWndCardCardUpComplete.instance.load(()=>{
				WCGGGUIWndCardCardUpComplete.instance.init(new System.Collections.Generic.List<WCGCardInfo> { _cardInfo });
			});
		}
	}

	/// <summary>
	/// 隐藏卡牌升级界面.
	/// </summary>
	public void hideCardUpComplete()
	{
		WCGGGUIWndCardCardUpComplete.instance.hideWnd();
	}
}
