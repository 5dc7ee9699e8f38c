/*
 * Additive UI scene around the guild member detail window. Entering loads the window and marks the
 * scene initialised once loading ends, initialisation shows the window, and quitting discards it.
 */
using GarvaFen;
using UnityEngine;

public class WCGGGUIAddSceneGuildMemberDetail : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneGuildMemberDetail>
{
	public WCGGGUIAddSceneGuildMemberDetail()
	{
	}

	protected override void _onEnterScene()
	{
		WCGGGUIWndGuildMemberDetail.instance.load(delegate
		{
			this.setSceneInited();
		});
	}

	protected override void _onQuitScene()
	{
		WCGGGUIWndGuildMemberDetail.instance.discard();
	}

	protected override void _onSceneInited()
	{
		WCGGGUIWndGuildMemberDetail.instance.showWnd();
	}

	public void EnterScene(OtherPlayerInfo _playerInfo)
	{
		if (_playerInfo == null)
		{
			return;
		}
		// A null player does nothing. Before entry, the player is handed over through an enter
		// delegate; once entered, it is set directly.
		if (!base.isEntered)
		{
			base.enterScene();
			base.regEnterDelegate(delegate
			{
				WCGGGUIWndGuildMemberDetail.instance.setOtherPlayerDetail(_playerInfo);
			});
			return;
		}
		WCGGGUIWndGuildMemberDetail.instance.setOtherPlayerDetail(_playerInfo);
	}
}
