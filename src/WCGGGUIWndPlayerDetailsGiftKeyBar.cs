/*
 * Runs the gift-code redeem bar: a button click sends the typed code in a request, and a broadcast
 * message delivers a result error code. The button handler and the message listener are wired in
 * _onWndInitDone, and _onDiscard unregisters the listener. A nonzero code plays the invalid
 * animation and shows a localized tip chosen by that code.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndPlayerDetailsGiftKeyBar : _ATALBasicLoadPrefabSubUIWnd<WCGGGUIMonoPlayerDetailsGiftKeyBar> {
    
    private string _m_sAssetPath;
    private string _m_sObjName;

    public WCGGGUIWndPlayerDetailsGiftKeyBar(string _assetPath, string _objName, Transform _parent)
        : base(_parent) {
            _m_sAssetPath = _assetPath;
            _m_sObjName = _objName;
    }
    protected override string _monoAssetPath
    {
        get { return _m_sAssetPath; }
    }

    protected override string _monoObjName
    {
        get { return _m_sObjName; }
    }

    protected override ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }

    protected override Texture _defaultReplaceTexture
    {
        get { return WCGGameCommonInfo.instance.obj.defaultTexture; }
    }

    protected override _AALUITextureCacheMgr _textureCacheMgr
    {
        get { return WCGGGUITextureCacheMgr.instance; }
    }

    protected override void _onDiscard() {
        WinMsg.UnregisterMsg(WinMsgType.ON_RECEIVE_GIFT_EXCHANGE_CODE, new BroadcastCallBack(_onReceiveErrCode));
    }

    protected override void _onHideWnd() {
    }

    protected override void _onReset() {
    }

    protected override void _onShowWnd() {
    }

    protected override void _onWndInitDone() {
        ALUGUICommon.combineBtnClick(wnd.exchangedBtn, _onExchangeBtnClick);
        WinMsg.RegisterMsg(WinMsgType.ON_RECEIVE_GIFT_EXCHANGE_CODE, new BroadcastCallBack(_onReceiveErrCode));
    }

    /// <summary>
    /// The first broadcast argument must be a boxed int, because the unboxing cast throws for any
    /// other type. The value 0 returns at once and leaves the bar untouched.
    /// </summary>
    private void _onReceiveErrCode(params object[] objs) {
        int _errorCode = (int)objs[0];
        if (_errorCode == 0) {
            return;
        }
        if (wnd.invalidAnim != null) {
            wnd.invalidAnim.Play();
        }
        // Codes with no case of their own fall to the default branch, which shows the same text as
        // GIFTCODE_PHP_RETURN_NOT_EXISTS.
        switch (_errorCode) {
            case (int)EWCGErrorType.GIFTCODE_PHP_RETURN_NOT_EXISTS:
                WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*redeem_invalid"));
                break;
            case (int)EWCGErrorType.GIFTCODE_PHP_RETURN_USED:
                WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*redeem_used"));
                break;
            case (int)EWCGErrorType.GIFTCODE_PHP_RETURN_FULL:
                WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*redeem_full"));
                break;
            case (int)EWCGErrorType.GIFTCODE_PHP_RETURN_EXPIRED:
                WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*redeem_overtime"));
                break;
            default:
                WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*redeem_invalid"));
                break;
        }
    }

    private void _onExchangeBtnClick(GameObject _go) {
        // A missing input field or empty text shows the empty-code tip and plays the invalid
        // animation, and no request is sent. Whitespace-only text counts as non-empty and is sent.
        if (wnd.keyInputField == null || string.IsNullOrEmpty(wnd.keyInputField.text)) {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*redeem_empty"));
            if (wnd.invalidAnim != null) {
                wnd.invalidAnim.Play();
            }
            return;
        }
        OBLANOR.p003_NormalOp.OBLANOR_003_022_ReqGetGiftByCode _req = WCGGSWriter_003_PlayerOp.make_022_ReqGetGiftByCode();
        // The text goes into the request exactly as typed, with no trimming or case change.
        _req.setGiftCode(wnd.keyInputField.text);
        WCGGSClientListener.sendMsgByLog(_req);
    }
}
