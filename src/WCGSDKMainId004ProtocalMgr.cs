/*
 * Sends advertising and statistics events to the AdSDK interface. Every request has its own return
 * object, and every matching ret method ignores the result. Two kinds of event start from game
 * messages that the constructor registers for. The guide-finish event fires when the tutorial
 * reports level 5, and the first- and fourth-match events fire from the player's total match
 * count. Each message handler unregisters itself once its milestone is past.
 */
using UnityEngine;

/// <summary>
/// SDK id 004 (广告)
/// </summary>
public class WCGSDKMainId004ProtocalMgr: WCGSingleton<WCGSDKMainId004ProtocalMgr> {

    /// <summary>
    /// Starts at -1 so the first player info update, even with zero matches, counts as a change.
    /// </summary>
    private long m_lastMatchTotal = -1;

    public WCGSDKMainId004ProtocalMgr() {
        WinMsg.RegisterMsg(WinMsgType.SET_TUTORIAL_DONE, _onSetTutorialDone);
        WinMsg.RegisterMsg(WinMsgType.ON_PLAYER_INFO_CHANGE, _onPlayerInfoChg);
    }

    /// <summary>
    /// 请求 : 广告 : 登陆成功统一调用
    /// </summary>
    public void reqADLoginSuccess() {
        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(SDKInterface.AdSDK, 
            (int)ESDK2GCProtocol.AD_REQ_LOGIN_SUCCESS, 
            new WCGSDK2GC_004_001_RetADLoginSuccess());
    }

    /// <summary>
    /// The SDK result is ignored, and nothing is retried on failure.
    /// </summary>
    public void retADLoginSuccess(bool _suc) {

    }

    /// <summary>
    /// 请求 : 广告 : 输入名字成功
    /// </summary>
    public void reqADEnterPlayerName() {
        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(SDKInterface.AdSDK, 
            (int)ESDK2GCProtocol.AD_REQ_ENTER_PLAYER_NAME, 
            new WCGSDK2GC_004_002_RetADEnterPlayerName());
    }

    public void retADEnterPlayerName(bool _suc) {

    }

    /// <summary>
    /// 请求 : 广告 : 完成新手引导
    /// </summary>
    public void reqADGuideFinish() {
        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(SDKInterface.AdSDK, 
            (int)ESDK2GCProtocol.AD_REQ_GUIDE_FINISH, 
            new WCGSDK2GC_004_003_RetADGuideFinish());
    }

    public void retADGuideFinish(bool _suc) {

    }

    /// <summary>
    /// 请求 : 广告 : 进行第一场比赛
    /// </summary>
    public void reqADFristMatch() {
        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(SDKInterface.AdSDK, 
            (int)ESDK2GCProtocol.AD_REQ_FRIST_MATCH, 
            new WCGSDK2GC_004_004_RetADFristMatch());
    }

    public void retADFristMatch(bool _suc) {

    }

    /// <summary>
    /// 请求 : 广告 : 玩家购买
    /// </summary>
    public void reqADPurchase() {
        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(SDKInterface.AdSDK, 
            (int)ESDK2GCProtocol.AD_REQ_PURCHASE, 
            new WCGSDK2GC_004_005_RetADPurchase());
    }

    public void retADPurchase(bool _suc) {

    }

    /// <summary>
    /// 请求 : 广告 : 进行第四场比赛
    /// </summary>
    public void reqADFourMatch() {
        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(SDKInterface.AdSDK, 
            (int)ESDK2GCProtocol.AD_REQ_FOUR_MATCH, 
            new WCGSDK2GC_004_006_RetADFourMatch());
    }

    public void retADFourMatch(bool _suc) {

    }

    /// <summary>
    /// 请求 : 广告 : 应用相关统计数据(PHP统计接口)
    /// </summary>
    public void reqADMivitoPHP(string _uid, EWCGMivitoPHPEventIndex _eventIndex) {
        // When the PHP ad switch is off, the request returns before any request object is built.
        if (!WCGSingleton<WCGPHPConfigMgr>.instance.getIsOpenPHPAD()) {
            return;
        }

        WCGGC2SDK_004_007_ReqADMivitoPHP reqData = WCGGC2SDK_004_007_ReqADMivitoPHP.makeData(_uid, (int)_eventIndex);
        // A null request object from makeData means nothing is sent.
        if (reqData != null) {
            WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(SDKInterface.AdSDK, 
                (int)ESDK2GCProtocol.AD_REQ_MIVITO_PHP, 
                new WCGSDK2GC_004_007_RetADMivitoPHP(),
                reqData);
        }
    }

    public void retADMivitoPHP(bool _suc) {
        
    }

    /// <summary>
    /// 请求 : 广告 :绑定邮箱(PHP统计接口)
    /// </summary>
    public void reqADBindEmail(string _email) {
        WCGGC2SDK_004_008_ReqADBindEmail reqData = WCGGC2SDK_004_008_ReqADBindEmail.makeData(_email);
        if (reqData != null) {
            WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(SDKInterface.AdSDK, 
                (int)ESDK2GCProtocol.AD_REQ_BIND_EMAIL, 
                new WCGSDK2GC_004_008_RetADBindEmail(),
                reqData);
        }
    }

    public void retADBindEmail(bool _suc) {
        
    }


    /// <summary>
    /// 查看引导完成或者不完成
    /// </summary>
    private void _onSetTutorialDone(params object[] _objs) {
        // Level stays 0 when no argument comes with the message. The first argument must be a
        // boxed long, since unboxing an int as long throws InvalidCastException.
        long level = 0;
        if (_objs != null && _objs.Length > 0) {
            level = (long)_objs[0];
        }

        // Only level 5 sends the event; unregistering afterwards keeps later tutorial messages
        // from sending it again.
        if (level == 5) {
            reqADGuideFinish();
            WinMsg.UnregisterMsg(WinMsgType.SET_TUTORIAL_DONE, _onSetTutorialDone);
        }
    }

    /// <summary>
    /// 查看玩家胜负局数
    /// </summary>
    private void _onPlayerInfoChg(params object[] _objs) {
        if (_objs == null || _objs.Length < 1) {
            return;
        }
        WCGPlayerInfo instance = _objs[0] as WCGPlayerInfo;
        long win   = instance[EWCGPlayerParam.TOTALVICTORY];
        long draw  = instance[EWCGPlayerParam.TOTALDOGFALL];
        long lose  = instance[EWCGPlayerParam.TOTALFAIL];
        // The total counts wins, draws and losses; 2 wins, 1 draw and 1 loss give 4 and send the
        // fourth-match event.
        long total = win + draw + lose;
        // An unchanged total returns early, so repeated player info updates do not resend an
        // event.
        if (total == m_lastMatchTotal) {
            return;
        }
        m_lastMatchTotal = total;

        // Totals 2 and 3 only update the stored total. A jump straight from 0 to 5 sends neither
        // event before the handler unregisters.
        if (total == 1) {
            reqADFristMatch();
        } else if (total == 4) {
            reqADFourMatch();
        } else if (total > 4) {
            WinMsg.UnregisterMsg(WinMsgType.ON_PLAYER_INFO_CHANGE, _onPlayerInfoChg);
        }
    }
}
