/*
 * Lets the player type a gift code, sends it to the server and reacts to the answer. The addition
 * scene loads the redeem window on entry, shows it from _onSceneInited and discards it on quit.
 * The window clears its input on every show. An empty entry is rejected locally with a tip and the
 * invalid animation; otherwise the code goes out in a request message. onRetGetGiftCode receives
 * the result code: on success it closes through the UI queue, and on failure it shows a tip
 * matching the error.
 */
using UnityEngine;
using GarvaFen;
using System;

//------------------------------------------------------------------------
// 文件作用：
//      附属场景兑换码容器
//------------------------------------------------------------------------
public class WCGGGUIAddSceneRedeemCode : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneRedeemCode>
{
#region 构造与析构

    public WCGGGUIAddSceneRedeemCode() { }

#endregion

#region 私有函数

    protected override void _onEnterScene()
    {
        // setSceneInited is handed to load rather than called here, so the scene is marked
        // initialised through the load path before _onSceneInited shows the window.
        WCGGGUIWndRedeemCode.instance.load(setSceneInited);
    }

    protected override void _onQuitScene()
    {
        WCGGGUIWndRedeemCode.instance.discard();
    }

    protected override void _onSceneInited()
    {
        WCGGGUIWndRedeemCode.instance.showWnd();
    }

#endregion
}

//------------------------------------------------------------------------
// 文件作用：
//      输入兑换码,兑换奖励
//------------------------------------------------------------------------
public class WCGGGUIWndRedeemCode : _AWCGGGUIBasicWnd<WCGGGUIMonoRedeemCode>
{
#region 静态实例对象

    private static WCGGGUIWndRedeemCode _g_instance = new WCGGGUIWndRedeemCode();

    public static WCGGGUIWndRedeemCode instance
    {
        get
        {
            if (null == _g_instance)
            {
                _g_instance = new WCGGGUIWndRedeemCode();
            }
            return _g_instance;
        }
    }

    #endregion

    #region 构造与析构

	protected WCGGGUIWndRedeemCode() : base(EALUIWndLayer.ADDITION) { }

	#endregion


    #region 共有属性

    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoRedeemCode.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGGGUIMonoRedeemCode.objName; }
    }

    protected override ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }

    #endregion

	#region 私有函数

    protected override void _onShowWnd()
    {
        // Clearing on each show means a code typed before hiding is not still sitting in the field
        // when the window opens again.
        if (null != wnd.txtContent) wnd.txtContent.text = string.Empty;
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
    }

    protected override void _onDiscard()
    {
    }

    protected override void _onWndInitDone()
    {
        ALUGUICommon.combineBtnClick(wnd.confirmBtn, _onClickCheckCode);
        ALUGUICommon.combineBtnClick(wnd.closeBtn, _onClickCloseBtn);
    }

    private void _onClickCheckCode(GameObject _go)
    {
        // A missing input field counts the same as empty input, so no request is sent without
        // text.
        if (null == wnd.txtContent || String.IsNullOrEmpty(wnd.txtContent.text))
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*redeem_empty"));
            if (null != wnd.txtInvalidAni)
            {
                wnd.txtInvalidAni.Play();
            }
            return;
        }

        OBLANOR.p003_NormalOp.OBLANOR_003_022_ReqGetGiftByCode msgData = WCGGSWriter_003_PlayerOp.make_022_ReqGetGiftByCode();
        // The text goes out exactly as typed; no trimming or format check is done here.
        msgData.setGiftCode(wnd.txtContent.text);
        WCGGSClientListener.sendMsgByLog(msgData);
    }

    private void _onClickCloseBtn(GameObject _go)
    {
        // Closing goes through the UI queue's Esc rollback instead of hiding the window directly,
        // the same path a successful redeem takes.
        WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
    }

	#endregion

    #region 功能函数

    public void onRetGetGiftCode(int _errCode)
    {
        // Zero means success; any other value plays the invalid animation and then picks a tip by
        // error type.
        if (0 == _errCode)
        {
            WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
            return;
        }

        if (null != wnd.txtInvalidAni)
        {
            wnd.txtInvalidAni.Play();
        }

        switch ((EWCGErrorType)_errCode)
        {
            case EWCGErrorType.GIFTCODE_PHP_RETURN_NOT_EXISTS:
                WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*redeem_invalid"));
                break;
            case EWCGErrorType.GIFTCODE_PHP_RETURN_USED:
                WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*redeem_used"));
                break;
            case EWCGErrorType.GIFTCODE_PHP_RETURN_FULL:
                WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*redeem_full"));
                break;
            case EWCGErrorType.GIFTCODE_PHP_RETURN_EXPIRED:
                WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*redeem_overtime"));
                break;
            // Unlisted error codes reuse the same text as a code that does not exist.
            default:
                WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*redeem_invalid"));
                break;
        }
    }

	#endregion
}
