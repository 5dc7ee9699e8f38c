/*
 * Add-on scene for confirming readiness after a match search; entering loads the check-ready
 * window, which is shown as soon as initialisation completes.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 匹配准备确认添加场景.
/// </summary>
public class WCGGGUIAddSceneCheckReady : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCheckReady>
{
	protected override void _onEnterScene()
	{
		WCGGGUIWndMatchSearchCheckReady.instance.load(setSceneInited);
	}
	
	protected override void _onQuitScene()
	{
		WCGGGUIWndMatchSearchCheckReady.instance.discard();
	}
	
	protected override void _onSceneInited()
	{
		WCGGGUIWndMatchSearchCheckReady.instance.showWnd();
	}

	/// <summary>
	/// 尝试复位房间准备界面.
	/// </summary>
	public void tryResetCheckReadyInfo()
	{
		WCGGGUIWndMatchSearchCheckReady.instance.resetWnd();
	}
	
	/// <summary>
	/// 添加显示失败.
	/// </summary>
	/// <param name="_uids">各家UID.</param>
	public void showCheckReadyFaild(List<long> _uids)
	{
		// The UID list goes straight to the window's failure display, with no isEntered check
		// here.
		WCGGGUIWndMatchSearchCheckReady.instance.showCheckReadyFailed(_uids);
	}
}
