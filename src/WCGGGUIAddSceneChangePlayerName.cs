using UnityEngine;

/// <summary>
/// 修改玩家名添加场景: shows the player-name dialog, which holds the change-name panel.
/// </summary>
public class WCGGGUIAddSceneChangePlayerName : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneChangePlayerName>
{
	protected override void _onEnterScene()
	{
		WCGGGUIWndSetPlayerName.instance.load(setSceneInited);
	}
	
	protected override void _onQuitScene()
	{
		WCGGGUIWndSetPlayerName.instance.discard();
	}
	
	protected override void _onSceneInited()
	{
		// Shown only once loading is complete.
		WCGGGUIWndSetPlayerName.instance.showWnd();
	}
}
