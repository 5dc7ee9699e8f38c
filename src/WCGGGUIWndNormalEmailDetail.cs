/*
 * Shows a mail without rewards. init stores the mail id, fills in the title and body text and
 * shows the panel. The close button only hides the panel; the delete button asks WCGEmailMgr to
 * delete the stored id and then hides the panel.
 */
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndNormalEmailDetail : _ATALBasicUISubWnd<WCGGGUIMonoNormalEmailDetail>
{
    /// <summary>
    /// Set by init and read by the delete handler, so delete acts on the mail last shown.
    /// </summary>
    private long _m_lEmailID;
    public WCGGGUIWndNormalEmailDetail(WCGGGUIMonoNormalEmailDetail _wnd)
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
        wnd.closeBtn.combineBtnClick(_onCloseBtnClick);
        wnd.deleteBtn.combineBtnClick(_onDeleteBtnClick);
    }

    public void init(WCGEmailInfo _emailInfo)
    {
        if(null == wnd)
        {
            return;
        }

        _m_lEmailID = _emailInfo.EmailID;
        wnd.titleText.setLabelTxt(WCGSingleton<WCGCharacterDetermineMgr>.instance.needTranslation(_emailInfo.EmailTitle) ? WCGSingleton<WCGTextTranslate>.instance.getLanguage(_emailInfo.EmailTitle) : WCGSingleton<WCGCharacterDetermineMgr>.instance.chgJson(_emailInfo.EmailTitle));
        // When the body is a language key, KeyFormatInfo is passed along for formatting the
        // translated text; otherwise chgJson is used.
        wnd.emailInfoText.setLabelTxt(WCGSingleton<WCGCharacterDetermineMgr>.instance.needTranslation(_emailInfo.EmailInfoKey) ? WCGSingleton<WCGTextTranslate>.instance.getLanguage(_emailInfo.EmailInfoKey, _emailInfo.KeyFormatInfo) : WCGSingleton<WCGCharacterDetermineMgr>.instance.chgJson(_emailInfo.EmailInfoKey));
        showWnd();
    }

    private void _onCloseBtnClick(GameObject go)
    {
        hideWnd();
    }

    private void _onDeleteBtnClick(GameObject go)
    {
        WCGSingleton<WCGEmailMgr>.instance.delEmail(_m_lEmailID);
        hideWnd();
    }
}
