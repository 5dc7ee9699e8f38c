/// <summary>
/// Fills one team-member slot with a team title carrying the slot's group id, the player name and
/// the player icon. refreshTeamMemberInfo looks the slot up by UID in the custom-battle team member
/// manager and returns without changes when the window or the slot is missing. The icon sub-window
/// is created in _onWndInitDone, its texture is released on reset, and it is discarded with the
/// item.
/// </summary>
public class WCGGGUIWndCommonTeamMemberItem : GarvaFen._ATALBasicUISubWnd<WCGGGUIMonoCommonTeamMemberItem>
{
    private WCGGuiWndTexture _m_wTeamMemberIcon;

    public WCGGGUIWndCommonTeamMemberItem(WCGGGUIMonoCommonTeamMemberItem _wnd) : base(_wnd) { }
    protected override void _onDiscard()
    {
        if (_m_wTeamMemberIcon != null)
        {
            _m_wTeamMemberIcon.discard();
        }

        _m_wTeamMemberIcon = null;
    }

    protected override void _onHideWnd()
    {

    }

    protected override void _onReset()
    {
        if (_m_wTeamMemberIcon != null)
        {
            _m_wTeamMemberIcon.discardShowTexture();
        }
    }

    protected override void _onShowWnd()
    {

    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        _m_wTeamMemberIcon = new WCGGuiWndTexture(wnd.icon);
    }

    /// <summary>
    /// A non-null icon sets the texture and shows the icon window; null hides it.
    /// </summary>
    private void _setTeamMemberIcon(WCGGTextureIndex _icon)
    {
        if (_m_wTeamMemberIcon != null)
        {
            if (_icon != null)
            {
                _m_wTeamMemberIcon.setTexture(_icon);
                _m_wTeamMemberIcon.showWnd();
            }
            else
            {
                _m_wTeamMemberIcon.hideWnd();
            }
        }
    }

    public void refreshTeamMemberInfo(long _uid)
    {
        if (null == wnd)
        {
            return;
        }

        LANRARIACustomBattleSlotInfo _slotInfo = WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.getSlotInfoByUID(_uid);
        if(_slotInfo == null)
        {
            return;
        }

        // The group id is appended directly after the translated title text.
        GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtTeamName, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*teamtitle")+ _slotInfo.GroupId);

        GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtName, _slotInfo.TeamMemberInfo.Name);

        // When PlayerIcon is null _setTeamMemberIcon hides the earlier icon.
        if (_slotInfo.TeamMemberInfo.PlayerIcon != null)
        {
            _setTeamMemberIcon(_slotInfo.TeamMemberInfo.PlayerIcon);
        }
        else
        {
            _setTeamMemberIcon(null);
        }

    }
}
