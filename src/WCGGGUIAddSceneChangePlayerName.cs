using UnityEngine;

/// <summary>
/// 修改玩家名添加场景.
/// </summary>
public class WCGGGUIAddSceneChangePlayerName : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneChangePlayerName>
{
	protected override void _onEnterScene()
	{
		WCGGGUIWndChangePlayerName.instance.load(setSceneInited);
	}
	
	protected override void _onQuitScene()
	{
		WCGGGUIWndChangePlayerName.instance.discard();
	}
	
	protected override void _onSceneInited()
	{
		// Shown only once loading is complete.
		WCGGGUIWndChangePlayerName.instance.showWnd();
	}
}
