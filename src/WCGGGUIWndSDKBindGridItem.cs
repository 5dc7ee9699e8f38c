/*
 * One entry in the bind grid. It shows a platform's icon and name and remembers the platform's
 * login type, so its login button asks WCGSDKMainId002ProtocolMgr to bind the current guest to
 * that type.
 */
using GarvaFen;

using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIWndSDKBindGridItem : _ATALBasicUISubWnd<WCGGGUIMonoSDKBindGridItem>
{
//---------------字段---------------------------------------------------
    private WCGPGuiWndSprite                        _m_wLoginIcon                       = null;

    /// <summary>
    /// Set only by refreshItem; the login button sends whatever value it holds.
    /// </summary>
    private EWCGAppLoginPlatformType                _m_eLoginType;
//--------------接口----------------------------------------------------
    public WCGGGUIWndSDKBindGridItem(WCGGGUIMonoSDKBindGridItem _wnd) :base(_wnd) {}

    protected override void _onDiscard()
    {
        if (_m_wLoginIcon != null)
        {
            _m_wLoginIcon.discard();
        }
        _m_wLoginIcon                           = null;
    }
    protected override void _onHideWnd()
    {
    }
    /// <summary>
    /// Reset drops the icon texture but keeps the sprite wrapper for the next refreshItem.
    /// </summary>
    protected override void _onReset()
    {
        if (_m_wLoginIcon != null)
        {
            _m_wLoginIcon.discardTexture();
        }
    }
    protected override void _onShowWnd()
    {
        if (_m_wLoginIcon != null)
        {
            _m_wLoginIcon.showWnd();
        }
    }
    protected override void _onWndInitDone()
    {
        if (null == this.wnd)
        {
            return;
        }

        _m_wLoginIcon                                       = new WCGPGuiWndSprite(wnd.imgLoginIcon);
        ALUGUICommon.combineBtnClick(wnd.btnLogin, _onClickLoginBtn);
    }
    
    private void _onClickLoginBtn(GameObject _go)
    {
        WCGSingleton<WCGSDKMainId002ProtocolMgr>.instance.reqBindGuest(_m_eLoginType);    
    }

    /// <summary>
    /// Returns early if the view, the icon wrapper or the info is missing, leaving the previous
    /// display and login type in place.
    /// </summary>
    public void refreshItem(WCGSDKLoginPlatformInfo _loginInfo)
    {
        if (null == this.wnd || _m_wLoginIcon == null || _loginInfo == null)
        {
            return;
        }

        // A null icon keeps whatever texture was shown before.
        if (_loginInfo.loginIcon != null)
        {
            _m_wLoginIcon.setTexture(_loginInfo.loginIcon);
        }
        ALUGUICommon.setLabelTxt(wnd.txtName, _loginInfo.loginName);

        _m_eLoginType                                         = _loginInfo.loginType;
    }

    
}
