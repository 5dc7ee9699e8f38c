/*
 * Shows one guild chat bubble: the sender's icon, grade, message text, time and guild post, all
 * taken from a WCGGuildChatInfo. Showing, resetting and discarding are passed on to the
 * player-icon and grade-icon wrappers. A click reports the sender's uId through onClickDelegate.
 */
using GarvaFen;

public class WCGGGUIWndGuildMemChatContent : _AWCGGGUIBasicGridItemWnd<WCGGGUIMonoGuildMemChatContent>
{
    private WCGGGUIWndPlayerIcon _m_wPlayerIconWnd;
    private WCGGGUIWndGradeIcon _m_wGradeIconWnd;

    /// <summary>
    /// The chat info from the last setChatInfo call. While it is null, clicks are ignored.
    /// </summary>
    private WCGGuildChatInfo _m_gciChatInfo = null;

    public System.Action<long> onClickDelegate;

    public WCGGGUIWndGuildMemChatContent(WCGGGUIMonoGuildMemChatContent _wnd)
        : base(_wnd)
    { }

    protected override void _onShowWnd()
    {
        if (_m_wPlayerIconWnd != null)
        {
            _m_wPlayerIconWnd.showWnd();
        }

        if (_m_wGradeIconWnd != null)
        {
            _m_wGradeIconWnd.showWnd();
        }
    }

    protected override void _onHideWnd()
    { }

    protected override void _onReset()
    {
        if (_m_wPlayerIconWnd != null)
        {
            _m_wPlayerIconWnd.resetWnd();
        }

        if (_m_wGradeIconWnd != null)
        {
            _m_wGradeIconWnd.resetWnd();
        }
    }

    protected override void _onDiscard()
    {
        if (_m_wPlayerIconWnd != null)
        {
            _m_wPlayerIconWnd.discard();
        }
        _m_wPlayerIconWnd = null;

        if (_m_wGradeIconWnd != null)
        {
            _m_wGradeIconWnd.discard();
        }
        _m_wGradeIconWnd = null;

        onClickDelegate = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        if (wnd.monoPlayerIcon != null)
        {
            _m_wPlayerIconWnd = new WCGGGUIWndPlayerIcon(wnd.monoPlayerIcon);
        }

        if (wnd.monoGradeIcon != null)
        {
            _m_wGradeIconWnd = new WCGGGUIWndGradeIcon(wnd.monoGradeIcon);
        }

        onClickDelegate = null;

        ALUGUICommon.combineBtnClick(wnd.btnSelect, _onClickMemberItem);
    }

    /// <summary>
    /// Stores the info even when it is null. In that case clicks stop reporting, but the previous
    /// text and icons stay on screen.
    /// </summary>
    public void setChatInfo(WCGGuildChatInfo _chatInfo)
    {
        _m_gciChatInfo = _chatInfo;
        if (_chatInfo == null)
        {
            return;
        }

        if (_m_wPlayerIconWnd != null)
        {
            _m_wPlayerIconWnd.setPlayerIcon(_chatInfo.icon, _chatInfo.name, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*uid", _chatInfo.uId));
        }

        if (_m_wGradeIconWnd != null)
        {
            _m_wGradeIconWnd.setGrades(_chatInfo.gradeId, _chatInfo.starHoner, _chatInfo.legeondScore);
        }

        ALUGUICommon.setLabelTxt(wnd.txtChat, _chatInfo.chatContent);
        // Example: overTime 90000 is above 24 * 3600 = 86400, so it is formatted by tranfromTime.
        // A value of 3600 shows chatTime as a clock time such as "14:05:09".
        if (_chatInfo.overTime > (24 * 3600))
        {

            ALUGUICommon.setLabelTxt(wnd.txtChatTime, WCGSingleton<WCGCharacterDetermineMgr>.instance.tranfromTime((long)_chatInfo.overTime));
        }
        else {
            ALUGUICommon.setLabelTxt(wnd.txtChatTime, _chatInfo.chatTime.ToString("HH:mm:ss"));
        }
        // The localization key is built from the guild post value, so every post value needs a
        // matching "#*GuildPost_" key.
        ALUGUICommon.setLabelTxt(wnd.txtGuildPos, WCGSingleton<WCGTextTranslate>.instance.getLanguage(string.Format("#*GuildPost_{0}", _chatInfo.guildPost)));

        // Runs after all the labels are set, so the size fix works on the final text.
        _fixSize();
    }

    private void _fixSize()
    {
        if (null == wnd || wnd.transformSizeFix == null)
        {
            return;
        }
        wnd.transformSizeFix.fixTransformSize();
    }

    /// <summary>
    /// Does nothing until setChatInfo has supplied an entry, and otherwise passes on the sender's
    /// uId.
    /// </summary>
    private void _onClickMemberItem(UnityEngine.GameObject _go)
    {
        if (_m_gciChatInfo == null)
        {
            return;
        }

        if (onClickDelegate != null)
        {
            onClickDelegate(_m_gciChatInfo.uId);
        }
    }
}
