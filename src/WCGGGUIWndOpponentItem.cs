/*
 * Displays one match player: name, icon texture, and ready and self markers. The markers are
 * toggled by scaling them to 0 or 1 rather than by active state, and they start hidden at init.
 * setOpponentItem sets them from the player's ready flag and from whether the UID is the local
 * player's.
 */
using GarvaFen;

public class WCGGGUIWndOpponentItem : _ATALBasicUISubWnd<WCGGGUIMonoOpponentItem>
{
	private WCGTeamMemberInfo _m_pPlayer;

	private WCGGuiWndTexture _m_wPlayerIcon;

	public WCGTeamMemberInfo player
	{
		get
		{
			return _m_pPlayer;
		}
	}

	public WCGGGUIWndOpponentItem(WCGGGUIMonoOpponentItem _wnd)
		: base(_wnd)
	{
	}

	public override void showWnd()
	{
	}

	public override void hideWnd()
	{
	}

	protected override void _onShowWnd()
	{
	}

	protected override void _onHideWnd()
	{
	}

	protected override void _onReset()
	{
		// Reset releases the icon texture but keeps the player, while discard also drops the
		// player and the icon wrapper.
		if (_m_wPlayerIcon != null)
		{
			_m_wPlayerIcon.discardTexture();
		}
	}

	protected override void _onDiscard()
	{
		_m_pPlayer = null;
		if (_m_wPlayerIcon != null)
		{
			_m_wPlayerIcon.discardTexture();
		}
		_m_wPlayerIcon = null;
	}

	protected override void _onWndInitDone()
	{
		if (!(null == wnd))
		{
			if (wnd.imgIcon != null)
			{
				_m_wPlayerIcon = new WCGGuiWndTexture(wnd.imgIcon);
			}
			ALUGUICommon.setUIObjScale(wnd.readyToggle, 0f);
			ALUGUICommon.setUIObjScale(wnd.selfToggle, 0f);
		}
	}

	public void setOpponentItem(WCGTeamMemberInfo _playInfo)
	{
		if (_playInfo != null)
		{
			_m_pPlayer = _playInfo;
			ALUGUICommon.setLabelTxt(wnd.txtPlayerName, _playInfo.Name);
			ALUGUICommon.setUIObjScale(wnd.readyToggle, _playInfo.IsReady ? 1f : 0f);
			ALUGUICommon.setUIObjScale(wnd.selfToggle, WCGSingleton<WCGPlayerMgr>.instance.isPlayerSelf(_playInfo.UID) ? 1f : 0f);
			// The icon is replaced only when a texture is given; otherwise the previous one stays.
			if (_m_wPlayerIcon != null && _playInfo.PlayerIcon != null)
			{
				_m_wPlayerIcon.setTexture(_playInfo.PlayerIcon);
			}
		}
	}

	public void hideReadyTagForce()
	{
		ALUGUICommon.setUIObjScale(wnd.readyToggle, 0f);
	}
}
