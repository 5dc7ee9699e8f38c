/*
 * Add-on scene for picking items from the bag. Entering loads the selection window, and showScene
 * forwards the candidate list, the required pick count and the confirm and cancel actions to it.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 背包选择道具添加场景.
/// </summary>
public class WCGGGUIAddSceneBagSelectItem : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBagSelectItem>
{
	protected override void _onEnterScene()
	{
		WCGGGUIWndBagSelectItem.instance.load(setSceneInited);
	}
	
	protected override void _onQuitScene()
	{
		WCGGGUIWndBagSelectItem.instance.discard();
	}
	
	protected override void _onSceneInited()
	{
		
	}
	
	/// <summary>
	///  隐藏窗口.
	/// </summary>
	public void hideScene(System.Action _delegate = null)
	{
		if(!isEntered)
		{
			if(_delegate != null)
			{
				_delegate();
			}
			return;
		}
		WCGGGUIWndBagSelectItem.instance.hideWnd();
		if(_delegate != null)
		{
			_delegate();
		}
	}
	
	public void showScene(List<WCGGoodsPriceInfoObj> _uniformIdToNumList, 
	                                   int _needSelectNum, 
	                                   System.Action<List<int>> _acConfirm, 
	                                   System.Action _acCancel)
	{
		if(!isEntered)
		{
			enterScene();
			// The lambda captures all four arguments, so the deferred call gets the same values as
			// the direct branch below.
			regInitDelegate( ()=>{
				WCGGGUIWndBagSelectItem.instance.showWnd(_uniformIdToNumList, _needSelectNum, _acConfirm, _acCancel);
			});
		}
		else
		{
			WCGGGUIWndBagSelectItem.instance.showWnd(_uniformIdToNumList, _needSelectNum, _acConfirm, _acCancel);
		}
	}
}
