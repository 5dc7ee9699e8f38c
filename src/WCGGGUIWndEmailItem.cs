/*
 * Displays a single mail row. initItem records the mail's id and state, shows or hides the unread
 * markers, fills in the send time and title, then shows the row. The read button marks the row
 * read locally and tells WCGEmailMgr. The markers are hidden only when setEmailReadShow is called,
 * which the grid does for matching ids.
 */
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndEmailItem : _ATALBasicUISubWnd<WCGGGUIMonoEmailItem>
{
    private long _m_lEmailID;
    private WCGEmailState _m_eEmailStaet;

    public long EmailID
    {
        get { return this._m_lEmailID; }
    }

    public WCGGGUIWndEmailItem(WCGGGUIMonoEmailItem _wnd)
        : base(_wnd)
    { }

    protected override void _onShowWnd()
    { }

    protected override void _onHideWnd()
    { }

    protected override void _onReset()
    { }

    protected override void _onDiscard()
    { }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
        wnd.readEmailBtn.combineBtnClick(setEmailRead);
    }

    public void initItem(WCGEmailInfo _emailInfo)
    {
        if(null == wnd
            || _emailInfo == null)
        {
            return;
        }
        _m_eEmailStaet = _emailInfo.EmailState;
        _m_lEmailID = _emailInfo.EmailID;
        // The argument is true only for UNREAD, and true turns the unread markers on.
        _chgReadView(_m_eEmailStaet == WCGEmailState.UNREAD);
        // The send time is multiplied by 1000 before conversion, so 1700 becomes 1700000.
        wnd.emailSendTimeText.setLabelTxt(WCGTimeUtil.FromUTC(_emailInfo.EmailSendTime * 1000).ToString());
        // Titles flagged by needTranslation are looked up as language keys; all other titles go
        // through chgJson.
        wnd.emailTitleText.setLabelTxt(WCGSingleton<WCGCharacterDetermineMgr>.instance.needTranslation(_emailInfo.EmailTitle) ? WCGSingleton<WCGTextTranslate>.instance.getLanguage(_emailInfo.EmailTitle) : WCGSingleton<WCGCharacterDetermineMgr>.instance.chgJson(_emailInfo.EmailTitle));

        showWnd();
    }

    public void setEmailRead(GameObject go)
    {
        _m_eEmailStaet = WCGEmailState.READ;
        // The row's look is not changed here; setEmailReadShow does that.
        WCGSingleton<WCGEmailMgr>.instance.readEmail(_m_lEmailID);
    }

    public void setEmailReadShow()
    {
        _chgReadView(false);
    }

    private void _chgReadView(bool _read)
    {
        if(null == wnd
            || null == wnd.unReadGoList)
        {
            return;
        }
        for(int i = 0; i < wnd.unReadGoList.Count; ++i)
        {
            wnd.unReadGoList[i].setGameObjEnable(_read);
        }
    }
}
