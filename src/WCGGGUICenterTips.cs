/*
 * Shows short centered text tips through a singleton window on the ADDITION layer. When the window
 * finishes initializing, its txtInfoObj mono is wrapped in a WCGGGUIWndCenterTipItem, and
 * showTextInfo and showErrorInfo both route text to that item, which sets the label, restarts the
 * animation and shows itself. Calls made before initialization, or when txtInfoObj is absent, are
 * dropped without any message.
 */
using UnityEngine;
using UnityEngine.UI;

using GarvaFen;

public class WCGGGUIWndCenterTipItem : _ATALBasicUISubWnd<WCGGGUIMonoCenterTipsTxtInfo>
{
    public WCGGGUIWndCenterTipItem(WCGGGUIMonoCenterTipsTxtInfo _wnd) : base(_wnd)
    {

    }

    protected override void _onShowWnd()
    {
        ;
    }

    protected override void _onHideWnd()
    {
        ;
    }

    protected override void _onReset()
    {
        ;
    }

    protected override void _onDiscard()
    {
        ;
    }

    protected override void _onWndInitDone()
    {
        ;
    }

    public void showInfo(string _text)
    {
        if (null == wnd)
        {
            return;
        }
        ALUGUICommon.setLabelTxt(wnd.text, _text);
        if (wnd.anim != null)
        {
            // Stopping a running animation before Play makes a tip shown mid-animation start over
            // from its first frame instead of continuing where the previous one was.
            if (wnd.anim.isPlaying)
            {
                wnd.anim.Stop();
            }
            wnd.anim.Play();
        }
        showWnd();
    }
}
public class WCGGGUIWndCenterTips : _ATALBasicUIWnd<WCGGGUIMonoCenterTips>
{
    private static WCGGGUIWndCenterTips _g_instance = new WCGGGUIWndCenterTips();
    private WCGGGUIWndCenterTipItem _m_wCenterTip;
    
    protected WCGGGUIWndCenterTips() : base(EALUIWndLayer.ADDITION)
    {
            
    }

    public static WCGGGUIWndCenterTips instance
    {
        get
        {
            // The static field is created eagerly, so this branch only runs if something has set
            // it back to null.
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIWndCenterTips();
            }
            return _g_instance;
        }
    }

    protected override string _monoAssetPath
    {
        get
        {
            return WCGGGUIMonoCenterTips.assetPath;
        }
    }

    protected override string _monoObjName
    {
        get
        {
            return WCGGGUIMonoCenterTips.objName;
        }
    }

    protected override ALResourceCore _resourceCore
    {
        get
        {
            return WCGGameResCore.instance;
        }
    }

    protected override void _onShowWnd()
    {
            
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
        if (_m_wCenterTip != null)
        {
            _m_wCenterTip.resetWnd();
        }
    }

    protected override void _onDiscard()
    {
        if (_m_wCenterTip != null)
        {
            _m_wCenterTip.discard();
        }
        // Clearing the reference after discard keeps showTextInfo a no-op until a later init
        // builds another item.
        _m_wCenterTip = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
        if (wnd.txtInfoObj != null)
        {
            _m_wCenterTip = new WCGGGUIWndCenterTipItem(wnd.txtInfoObj);
        }
    }

    public void showTextInfo(string _info)
    {
        if (_m_wCenterTip != null)
        {
            _m_wCenterTip.showInfo(_info);
        }
    }

    public void showErrorInfo(EWCGErrorType _errType)
    {
        // The translation key is "#*ErrorType_" followed by the enum value's name as string
        // concatenation renders it.
        showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*ErrorType_" + _errType));
    }
}
