/*
 * Sends ad-tracking events to the SDK under main id 4. processAD and processADForClientVersion
 * check the PHP tracking switches and then send the same event twice, first as a PHP request (sub
 * id 7) and then as an SDK request (sub id 6). The email and game-event requests are sent without
 * those switches. The constructor subscribes two message handlers. These turn the
 * tutorial-complete and match-count milestones into processAD calls, and each unsubscribes once
 * its milestone is past. matchTotal remembers the last milestone sent so the same one is not sent
 * twice.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// 第三方SDK协议id004
/// </summary>
public class WCGSDKMainId004ProtocolMgr : WCGSingleton<WCGSDKMainId004ProtocolMgr>
{
    //===============构造函数和析构函数==============
    public WCGSDKMainId004ProtocolMgr()
    {
        // The handlers exist only once this singleton is constructed. Messages sent before then
        // trigger nothing here.
        WinMsg.RegisterMsg(WinMsgType.SET_TUTORIAL_DONE, _onSetTutorialDone);
        WinMsg.RegisterMsg(WinMsgType.ON_PLAYER_PARAM_CHANGE, _onPlayerInfoChg);
    }

    //====================================成员变量================================
    private long matchTotal = 0;

    //====================================成员函数================================
    #region ===============public core api========================
    /// <summary>
    /// 清理数据
    /// </summary>
    public void clearAll()
    {
        // Resetting to 0 lets the 1-match and 4-match events fire again, but only while
        // _onPlayerInfoChg is still subscribed.
        matchTotal = 0;
    }

    /// <summary>
    /// 广告检测打点
    /// </summary>
    /// <param name="_uid"></param>
    /// <param name="_eventIndex"></param>
    /// <param name="_extraInfo"></param>
    /// <param name="_isCallBack"></param>
    /// <param name="_isStartAD"></param>
    public void processAD(string _uid, EWCGMivitoPHPEventIndex _eventIndex, string _extraInfo = "", bool _isCallBack = true, bool _isStartAD = false)
    {
        // When the global tracking switch is off, neither the PHP request nor the SDK request is
        // sent.
        if (false == WCGSingleton<WCGPHPConfigMgr>.instance.getIsOpenPHPAD())
        {
            return;
        }

        // Both sends get identical arguments; PHP goes out first, then SDK.
        this.reqADMivitoPHP(_uid, _eventIndex, _extraInfo, _isCallBack, _isStartAD);
        this.reqADMivitoSDK(_uid, _eventIndex, _extraInfo, _isCallBack, _isStartAD);
    }

    /// <summary>
    /// 版本限制下的广告打点
    /// </summary>
    /// <param name="_uid"></param>
    /// <param name="_eventIndex"></param>
    /// <param name="_extraInfo"></param>
    /// <param name="_isCallBack"></param>
    /// <param name="_isStartAD"></param>
    public void processADForClientVersion(string _uid, EWCGMivitoPHPEventIndex _eventIndex, string _extraInfo = "", bool _isCallBack = true, bool _isStartAD = false)
    {
        // Both the global switch and the version switch must be on; either one false skips both
        // sends.
        if (false == WCGSingleton<WCGPHPConfigMgr>.instance.getIsOpenPHPAD() ||
            false == WCGSingleton<WCGPHPConfigMgr>.instance.getIsOpenPHPADByVersion())
        {
            return;
        }

        this.reqADMivitoPHP(_uid, _eventIndex, _extraInfo, _isCallBack, _isStartAD);
        this.reqADMivitoSDK(_uid, _eventIndex, _extraInfo, _isCallBack, _isStartAD);
    }

    /// <summary>
    /// 广告检测SDK打点
    /// </summary>
    /// <param name="_uid"></param>
    /// <param name="_eventIndex"></param>
    /// <param name="_extraInfo"></param>
    /// <param name="_isCallBack"></param>
    /// <param name="_isStartAD"></param>
    private void reqADMivitoSDK(string _uid, EWCGMivitoPHPEventIndex _eventIndex, string _extraInfo = "", bool _isCallBack = true, bool _isStartAD = false)
    {
        // The event enum is cast to Int32 for the payload. If makeData returns null, nothing is
        // sent.
        WCGGC2SDK_004_006_ReqADMivitoSDK req = WCGGC2SDK_004_006_ReqADMivitoSDK.makeData(_uid, (Int32)_eventIndex, _extraInfo, _isStartAD);
        if (null != req)
        {
            // With _isCallBack false, null is passed in place of a reply handler object.
            if (_isCallBack)
            {
                WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(4, 6, new WCGSDK2GC_004_006_RetADMivitoSDK(), req);
            }
            else
            {
                WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(4, 6, null, req);
            }
        }
    }

    /// <summary>
    /// 广告检测SDK打点回调
    /// </summary>
    /// <param name="_suc"></param>
    public void retADMivitoSDK(bool _suc)
    {
    }

    /// <summary>
    /// 广告检测PHP打点
    /// </summary>
    /// <param name="_uid"></param>
    /// <param name="_eventIndex"></param>
    /// <param name="_extraInfo"></param>
    /// <param name="_isCallBack"></param>
    /// <param name="_isStartAD"></param>
    private void reqADMivitoPHP(string _uid, EWCGMivitoPHPEventIndex _eventIndex, string _extraInfo = "", bool _isCallBack = true, bool _isStartAD = false)
    {
        WCGGC2SDK_004_007_ReqADMivitoPHP req = WCGGC2SDK_004_007_ReqADMivitoPHP.makeData(_uid, (Int32)_eventIndex, _extraInfo, _isStartAD);
        if (null != req)
        {
            if (_isCallBack)
            {
                WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(4, 7, new WCGSDK2GC_004_007_RetADMivitoPHP(), req);
            }
            else
            {
                WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(4, 7, null, req);
            }
        }
    }

    /// <summary>
    /// 广告检测PHP打点回调
    /// </summary>
    public void retADMivitoPHP(bool _suc)
    {
    }

    /// <summary>
    /// 广告检测绑定邮箱的打点
    /// </summary>
    public void reqADBindEmail(string _email)
    {
        // This request is not gated by the tracking switches. It is sent as sub id 8 whenever
        // makeData yields a request.
        WCGGC2SDK_004_008_ReqADBindEmail req = WCGGC2SDK_004_008_ReqADBindEmail.makeData(_email);
        if (null != req)
        {
            WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(4, 8, new WCGSDK2GC_004_008_RetADBindEmail(), req);
        }
    }

    /// <summary>
    /// 广告检测绑定邮箱打点回调
    /// </summary>
    public void retADBindEmail(bool _suc)
    {
    }

    /// <summary>
    /// 广告检测游戏事件的打点
    /// </summary>
    /// <param name="_gameEventIndex"></param>
    public void reqADGameEvent(EWCGGameEventIndex _gameEventIndex)
    {
        // Builds a player snapshot as strings. The uid and role id are both the UID, and both
        // server fields are the same serverId. VIP level is fixed at "0", and the guild name falls
        // back to a placeholder when the player has no guild. Gem and silver counts come from the
        // resource manager.
        string playUidStr = WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID.ToString();
        string serverIDUserIDStr = WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.serverId;
        string serverId = WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.serverId;
        string roleId = WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID.ToString();
        string roleName = WCGSingleton<WCGPlayerMgr>.instance.playerInfo.PlayerName;
        string playLevel = WCGSingleton<WCGPlayerMgr>.instance.playerInfo[EWCGPlayerParam.LEVEL].ToString();
        string playerSociety = "无";
        if (WCGSingleton<WCGGuildMgr>.instance.HasGuild())
        {
            playerSociety = WCGSingleton<WCGGuildMgr>.instance.guild.name;
        }
        string playerViplevel = "0";
        string playerGoldNum = WCGSingleton<WCGPlayerResourceMgr>.instance.getValue(EWCGCurrency.GEM).ToString();
        string playerCoinNum = WCGSingleton<WCGPlayerResourceMgr>.instance.getValue(EWCGCurrency.SILVER).ToString();
        string createrPlayTime = WCGSingleton<WCGPlayerMgr>.instance.playerInfo[EWCGPlayerParam.CREATE_TIME].ToString();

        WCGGC2SDK_004_005_ReqADGameEvent req = WCGGC2SDK_004_005_ReqADGameEvent.makeData(_gameEventIndex, playUidStr, serverIDUserIDStr,
                                                                                            serverId, roleId, roleName, playLevel, playerSociety,
                                                                                            playerViplevel, playerGoldNum, playerCoinNum, createrPlayTime);
        // Sent as sub id 5 only when makeData returns a request, and without the tracking-switch
        // checks.
        if (null != req)
        {
            WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(4, 5, new WCGSDK2GC_004_005_RetADGameEvent(), req);
        }
    }

    /// <summary>
    /// 广告检测游戏事件的打点回调
    /// </summary>
    /// <param name="_suc"></param>
    public void retADGameEvent(bool _suc)
    {
    }
    #endregion

    #region ==============private==================
    private void _onSetTutorialDone(params System.Object[] _objs)
    {
        // The senders (SetTutorialDone, WCGAITriggerDealerSetTutorialDone) give one boxed long, the
        // tutorial id; an empty argument array throws on the index.
        long ID = (long)_objs[0];
        // Only tutorial id 60 triggers the event. Any other id leaves the listener subscribed.
        if (60L == ID)
        {
            //引导完成的打点统计
            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID.ToString(),
                                                                        EWCGMivitoPHPEventIndex.GUIDE_FINISH);
            //完成这个引导后就不需要监听了
            WinMsg.UnregisterMsg(WinMsgType.SET_TUTORIAL_DONE, _onSetTutorialDone);
        }
    }

    private void _onPlayerInfoChg(params System.Object[] _objs)
    {
        if (null == _objs || _objs.Length < 1)
        {
            return;
        }
        WCGPlayerInfo info = _objs[0] as WCGPlayerInfo;
        long totalVictory = info[EWCGPlayerParam.TOTALVICTORY];
        long totalDog = info[EWCGPlayerParam.TOTALDOGFALL];
        long totalFail = info[EWCGPlayerParam.TOTALFAIL];
        // Matches played is the sum of the three tallies. Example: 1, 0, 0 gives newTotal 1 while
        // matchTotal is 0, so Frist_Match is sent and matchTotal becomes 1. A later change that
        // still sums to 1 is ignored. Totals 2 and 3 send nothing, and 4 sends Four_Match.
        long newTotal = totalVictory + totalDog + totalFail;

        if (newTotal == 1 && matchTotal != newTotal)
        {
            matchTotal = newTotal;
            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID.ToString(),
                                                                        EWCGMivitoPHPEventIndex.Frist_Match);
        }
        else if (newTotal == 4 && matchTotal != newTotal)
        {
            matchTotal = newTotal;
            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID.ToString(),
                                                                        EWCGMivitoPHPEventIndex.Four_Match);
        }
        else if (newTotal > 4)
        {
            // Above four no milestone remains, so the listener is removed. If the first total seen
            // is already above 4, neither milestone event is ever sent.
            WinMsg.UnregisterMsg(WinMsgType.ON_PLAYER_PARAM_CHANGE, _onPlayerInfoChg);
        }
    }

    #endregion
}
