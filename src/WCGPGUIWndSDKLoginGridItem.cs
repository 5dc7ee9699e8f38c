/*
 * Sub-window for one login platform entry. It has an icon sprite sub-window and a name label, plus
 * a button that requests login through the SDK protocol manager. The login uses the platform type
 * stored by the last refreshItem call. The icon sprite is created at init only if the mono has an
 * icon image, and reset drops its texture.
 */
using UnityEngine;
using GarvaFen;

public class WCGPGUIWndSDKLoginGridItem : _ATALBasicUISubWnd<WCGPGUIMonoSDKLoginGridItem>
{
    public WCGPGUIWndSDKLoginGridItem(WCGPGUIMonoSDKLoginGridItem _wnd)
        : base(_wnd)
    {
    }

    protected override void _onDiscard()
    {
        if (null != _m_wLoginIcon)
        {
            _m_wLoginIcon.discard();
        }

        _m_wLoginIcon = null;
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
        if (null != _m_wLoginIcon)
        {
            // Reset frees only the texture; the sprite sub-window stays for reuse by the next
            // refreshItem.
            _m_wLoginIcon.discardTexture();
        }
    }

    protected override void _onShowWnd()
    {
        if (null != _m_wLoginIcon)
        {
            _m_wLoginIcon.showWnd();
        }
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        if (null != wnd.imgLoginIcon)
        {
            _m_wLoginIcon = new WCGPGuiWndSprite(wnd.imgLoginIcon);
        }

        ALUGUICommon.combineBtnClick(wnd.btnLogin, _onClickLoginBtn);
    }

    private void _onClickLoginBtn(GameObject _go)
    {
        // Sends the type saved by refreshItem; before any refresh it is the enum's default value.
        WCGSingleton<WCGSDKMainId002ProtocolMgr>.instance.reqLogin(_m_eLoginType);
    }

    public void refreshItem(WCGSDKLoginPlatformInfo _loginInfo)
    {
        // Returns early if the icon sub-window is missing, so such an item never receives a name
        // or login type.
        if (null == wnd || null == _m_wLoginIcon || null == _loginInfo)
        {
            return;
        }

        if (null != _m_wLoginIcon)
        {
            _m_wLoginIcon.setTexture(_loginInfo.loginIcon);
        }

        ALUGUICommon.setLabelTxt(wnd.txtName, _loginInfo.loginName);

        _m_eLoginType = _loginInfo.loginType;
    }

    protected WCGPGuiWndSprite _m_wLoginIcon;
    protected EWCGAppLoginPlatformType _m_eLoginType;
}
