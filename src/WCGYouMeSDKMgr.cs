using System;
using UnityEngine;
using YouMe;

public class WCGYouMeSDKMgr : WCGSingleton<WCGYouMeSDKMgr>
{

    private bool _m_bIsInitSDK; // 是否初始化好sdk
    private Action<bool> _m_dInitSDKCallBack; // 初始化sdk回调
    private Action<bool> _m_dJoinChannelMultiModeCallBack; // 加入多聊天室回调
    private Action<bool> _m_dLeaveChannelAllCallBack; // 离开所有聊天室回调
    private Action<bool> _m_dUnInitCallBack; // 释放sdk回调
    private Action<bool> _m_dSpeakToChannelCallBack; // 说话回调
    private Action<bool> _m_dLeaveChannelMultiModeCallBack; // 离开多聊天室回调
    private Action<long> _m_dOtherVoiceOn; // 其他人开始说话回调
    private Action<long> _m_dOtherVoiceOff; // 其他人停止说话回调
    private int _m_iAppId = 0;
    private string _m_sAppKey = "YOUR_YOUME_APP_KEY";
    private string _m_sAppSecret = "YOUR_YOUME_APP_SECRET";
    private bool _m_bIsFirstShowPermessionTip = true;
    private bool _m_dIsShowPermessionTip = true;

    /// <summary>
    /// 初始化YouMeSDKMgr
    /// </summary>
    public WCGYouMeSDKMgr()
    {
        // Server regions are set when the singleton is built, which comes before any Init call
        // made through this class.
        YouMeVoiceAPI.GetInstance().SetServerRegion(new string[] {"US", "HK", "RU", "JP", "CN", "TR", "KR", "TW"});
    }

    /// <summary>
    /// 获取或设置其他人开始说话回调
    /// </summary>
    /// <value>The other voice on.</value>
    public Action<long> otherVoiceOn
    {
        get
        {
            return _m_dOtherVoiceOn;
        }
        set
        {
            _m_dOtherVoiceOn = value;
        }
    }

    /// <summary>
    /// 获取或设置其他人停止说话回调
    /// </summary>
    /// <value>The other voice off.</value>
    public Action<long> otherVoiceOff
    {
        get
        {
            return _m_dOtherVoiceOff;
        }
        set
        {
            _m_dOtherVoiceOff = value;
        }
    }

    /// <summary>
    /// 获取appId
    /// </summary>
    public int appId
    {
        get
        {
            return _m_iAppId;
        }
    }


    /// <summary>
    /// 初始化SDK回调gameObj 获取回调
    /// </summary>
    /// <param name="gameObjectName">Game object name.</param>
    public void SetCallback(string gameObjectName)
    {
        // SDK results are routed by the name of a GameObject, so that object must exist under this
        // exact name.
        YouMeVoiceAPI.GetInstance().SetCallback(gameObjectName); // 设置回调
    }

    /// <summary>
    /// 请求初始化sdk
    /// </summary>
    /// <param name="_initCallBack">Init call back.</param>
    public void reqInitSDK(Action<bool> _initCallBack)
    {

        // Callers arriving while already initialized get true at once. Otherwise their callbacks
        // are queued with +=, so several waiting callers are all told by one later retInitSDK
        // call.
        if (_m_bIsInitSDK)
        { // 如果已经初始化好sdk      
            if (_initCallBack != null)
            {
                _initCallBack(true);
            }
            return;
        }

        // A caller arriving while an earlier request waits for its answer is told by that answer,
        // so permission and Init are asked for once instead of Init failing as already started.
        bool isPending = _m_dInitSDKCallBack != null;
        if (_initCallBack != null)
        {
            _m_dInitSDKCallBack += _initCallBack;
        }

        if (!isPending)
        {
            reqCheckPermession();
        }
    }

    /// <summary>
    /// 返回初始化sdk回调
    /// </summary>
    /// <param name="_isSuc">If set to <c>true</c> _is suc.</param>
    public void retInitSDK(bool _isSuc)
    {
        // Failure also resets the flag, so the next reqInitSDK asks for permission and calls Init
        // again.
        _m_bIsInitSDK = _isSuc;

        if (_isSuc)
        {
            // Mobile data is allowed so voice also works without Wi-Fi.
            YouMeVoiceAPI.GetInstance().SetUseMobileNetworkEnabled(true); // 允许3g网络连接

            // After a successful init, both speaker and microphone start muted, and the game must
            // unmute them itself.
            reqSetSpeakerMute(true);
            reqSetMicrophoneMute(true);
        }

        // The queue is emptied after it is invoked, so each waiting caller hears about one init
        // attempt only.
        if (_m_dInitSDKCallBack != null)
        {
            _m_dInitSDKCallBack(_isSuc);
            _m_dInitSDKCallBack = null;
        }
    }

    /// <summary>
    /// 请求加入多聊天室
    /// </summary>
    /// <param name="_userId">User identifier.</param>
    /// <param name="_roomId">Room identifier.</param>
    /// <param name="_joinChannelMultiModeCallBack">Join channel multi mode call back.</param>
    public void reqJoinChannelMultiMode(string _userId, string _roomId, Action<bool> _joinChannelMultiModeCallBack)
    {
        if (_joinChannelMultiModeCallBack != null)
        {
            // Callbacks accumulate until retJoinChannelMultiModeCallBack fires. If the SDK rejects
            // the call synchronously, every queued callback gets false immediately.
            _m_dJoinChannelMultiModeCallBack += _joinChannelMultiModeCallBack;
        }

        YouMeErrorCode code = YouMeVoiceAPI.GetInstance().JoinChannelMultiMode(_userId, _roomId, false); // 加入多房间聊天
        if (code != YouMeErrorCode.YOUME_SUCCESS)
        {
            retJoinChannelMultiModeCallBack(false);
        }
    }

    /// <summary>
    /// 返回加入多聊天室回调
    /// </summary>
    /// <param name="_isSuc">If set to <c>true</c> _is suc.</param>
    public void retJoinChannelMultiModeCallBack(bool _isSuc)
    {
        if (_m_dJoinChannelMultiModeCallBack != null)
        {
            _m_dJoinChannelMultiModeCallBack(_isSuc);
            _m_dJoinChannelMultiModeCallBack = null;
        }
    }

    /// <summary>
    /// 请求离开所有聊天室
    /// </summary>
    /// <param name="_leaveChannelAllCallBack">Leave channel all call back.</param>
    public void reqLeaveChannelAll(Action<bool> _leaveChannelAllCallBack)
    {
        if (_leaveChannelAllCallBack != null)
        {
            _m_dLeaveChannelAllCallBack += _leaveChannelAllCallBack;
        }

        // On a synchronous error, the queued callbacks are told false here. Otherwise they wait
        // for retLeaveChannelAll to be called later.
        YouMeErrorCode code = YouMeVoiceAPI.GetInstance().LeaveChannelAll();
        if (code != YouMeErrorCode.YOUME_SUCCESS)
        {
            retLeaveChannelAll(false);
        }
    }

    /// <summary>
    /// 返回离开所有聊天室回调
    /// </summary>
    /// <param name="_isSuc">If set to <c>true</c> _is suc.</param>
    public void retLeaveChannelAll(bool _isSuc)
    {
        if (_m_dLeaveChannelAllCallBack != null)
        {
            _m_dLeaveChannelAllCallBack(_isSuc);
        }
        // The queue is cleared even when empty, so each result is delivered only to callbacks
        // queued before it.
        _m_dLeaveChannelAllCallBack = null;
    }

    /// <summary>
    /// 请求说话到指定频道
    /// </summary>
    /// <param name="_channelId">Channel identifier.</param>
    /// <param name="_SpeakToChannelCallBack">Speak to channel call back.</param>
    public void reqSpeakToChannel(string _channelId, Action<bool> _SpeakToChannelCallBack)
    {
        if (_SpeakToChannelCallBack != null)
        {
            _m_dSpeakToChannelCallBack += _SpeakToChannelCallBack;
        }

        // A synchronous SDK error resolves all queued speak callbacks with false at once.
        YouMeErrorCode code = YouMeVoiceAPI.GetInstance().SpeakToChannel(_channelId);
        if (code != YouMeErrorCode.YOUME_SUCCESS)
        {
            retSpeakToChannel(false);
        }
    }

    /// <summary>
    /// 返回说话到指定频道回调
    /// </summary>
    /// <param name="_isSuc">If set to <c>true</c> _is suc.</param>
    public void retSpeakToChannel(bool _isSuc)
    {
        if (_m_dSpeakToChannelCallBack != null)
        {
            _m_dSpeakToChannelCallBack(_isSuc);
        }
        _m_dSpeakToChannelCallBack = null;
    }

    /// <summary>
    /// 请求离开多聊天室
    /// </summary>
    /// <param name="_channelId">Channel identifier.</param>
    /// <param name="_LeaveChannelMultiModeCallBack">Leave channel multi mode call back.</param>
    public void reqLeaveChannelMultiMode(string _channelId, Action<bool> _LeaveChannelMultiModeCallBack)
    {
        if (_LeaveChannelMultiModeCallBack != null)
        {
            _m_dLeaveChannelMultiModeCallBack += _LeaveChannelMultiModeCallBack;
        }

        // A synchronous SDK error resolves all queued leave callbacks with false at once.
        YouMeErrorCode code = YouMeVoiceAPI.GetInstance().LeaveChannelMultiMode(_channelId);
        if (code != YouMeErrorCode.YOUME_SUCCESS)
        {
            retLeaveChannelMultiMode(false);
        }
    }

    /// <summary>
    /// 返回离开多聊天室回调
    /// </summary>
    /// <param name="_isSuc">If set to <c>true</c> _is suc.</param>
    public void retLeaveChannelMultiMode(bool _isSuc)
    {
        if (_m_dLeaveChannelMultiModeCallBack != null)
        {
            _m_dLeaveChannelMultiModeCallBack(_isSuc);
        }
        _m_dLeaveChannelMultiModeCallBack = null;
    }

    /// <summary>
    /// 请求释放SDK
    /// </summary>
    /// <param name="_unInitCallBack">Un init call back.</param>
    public void reqUnInit(Action<bool> _unInitCallBack)
    {
        // The flag is cleared before UnInit runs, so a later reqInitSDK starts over even if UnInit
        // fails.
        _m_bIsInitSDK = false;
        if (_unInitCallBack != null)
        {
            _m_dUnInitCallBack += _unInitCallBack;
        }

        YouMeErrorCode code = YouMeVoiceAPI.GetInstance().UnInit(); // 释放sdk
        if (code != YouMeErrorCode.YOUME_SUCCESS)
        {
            retUnInit(false);
        }
    }

    /// <summary>
    /// 返回释放SDK回调
    /// </summary>
    /// <param name="_isSuc">If set to <c>true</c> _is suc.</param>
    public void retUnInit(bool _isSuc)
    {
        if (_m_dUnInitCallBack != null)
        {
            _m_dUnInitCallBack(_isSuc);
            _m_dUnInitCallBack = null;
        }
    }

    /// <summary>
    /// 设置音频检测VAD回调
    /// </summary>
    /// <param name="_isEnable">If set to <c>true</c> _is enable.</param>
    public void reqSetVadCallbackEnable(bool _isEnable)
    {
        YouMeVoiceAPI.GetInstance().SetVadCallbackEnabled(_isEnable);
    }

    /// <summary>
    /// 返回其他人开始说话回调
    /// </summary>
    /// <param name="_param">Parameter.</param>
    public void retOthersVoiceOn(string _param)
    {
        if (_m_dOtherVoiceOn != null)
        {
            // long.Parse throws on a null, non-numeric or out-of-range string, and the listener is
            // then not called.
            _m_dOtherVoiceOn(long.Parse(_param));
        }
    }

    /// <summary>
    /// 返回其他人停止说话回调
    /// </summary>
    /// <param name="_param">Parameter.</param>
    public void retOthersVoiceOff(string _param)
    {
        long _lUId = 0;
        long.TryParse(_param, out _lUId);
        if (_m_dOtherVoiceOff != null)
        {
            _m_dOtherVoiceOff(_lUId);
        }
    }

    /// <summary>
    /// 请求关闭/打开扬声器
    /// </summary>
    /// <param name="_isClose">If set to <c>true</c> _is close.</param>
    public void reqSetSpeakerMute(bool _isClose)
    {
        YouMeVoiceAPI.GetInstance().SetSpeakerMute(_isClose);
    }

    /// <summary>
    /// 请求关闭/打开麦克风
    /// </summary>
    /// <param name="_isClose">If set to <c>true</c> _is close.</param>
    public void reqSetMicrophoneMute(bool _isClose)
    {
        YouMeVoiceAPI.GetInstance().SetMicrophoneMute(_isClose);
    }

    /// <summary>
    /// 请求扬声器是否打开
    /// </summary>
    /// <returns>The speaker mute.</returns>
    public bool reqGetSpeakerMute()
    {
        bool _bool = YouMeVoiceAPI.GetInstance().GetSpeakerMute();
        return _bool;
    }

    /// <summary>
    /// 请求麦克风是否打开
    /// </summary>
    /// <returns>The microphone mute.</returns>
    public bool reqGetMicrophoneMute()
    {
        bool _bool = YouMeVoiceAPI.GetInstance().GetMicrophoneMute();
        return _bool;
    }

    /// <summary>
    /// 请求设置音量
    /// </summary>
    /// <param name="volume">Volume.</param>
    public void reqSetVolume(uint volume)
    {
        // Values above 100 are ignored without error, so the volume keeps its previous setting.
        // For example, 150 changes nothing and 100 is applied.
        if (volume <= 100)
        {
            YouMeVoiceAPI.GetInstance().SetVolume(volume);
        }
    }

    /// <summary>
    /// 得到音量
    /// </summary>
    /// <returns>The volume.</returns>
    public int reqGetVolume()
    {
        int _int = YouMeVoiceAPI.GetInstance().GetVolume();
        return _int;
    }

    /// <summary>
    /// 设置是否可以监测权限弹出提示框
    /// </summary>
    public void setShowPermessionTip()
    {
        // This allows the permission tip to be shown again on the next denied permission.
        _m_dIsShowPermessionTip = true;
    }


    /// <summary>
    /// 发送检测权限请求
    /// </summary>
    private void reqCheckPermession()
    {   
        // 如果还未曾弹出权限监测窗口
        if (!_m_bIsFirstShowPermessionTip)
        {
            _m_dIsShowPermessionTip = false;
            retCheckPermession(false);
        }

        // The result arrives in retCheckPermession, which starts Init only when permission is
        // granted.
        WCGSingleton<WCGSDKMainId005ProtocolMgr>.instance.reqPermessions("android.permission.RECORD_AUDIO", retCheckPermession);
    }

    /// <summary>
    /// 接受检测权限返回
    /// </summary>
    /// <param name="_isSuc">If set to <c>true</c> _is suc.</param>
    private void retCheckPermession(bool _isSuc)
    {
        _m_bIsFirstShowPermessionTip = true;
        if (_isSuc)
        {
            // Only a synchronous Init failure is reported here. Success reaches waiting callers
            // only through a later retInitSDK call.
            YouMeErrorCode code = YouMeVoiceAPI.GetInstance().Init(_m_sAppKey, _m_sAppSecret, YOUME_RTC_SERVER_REGION.RTC_CN_SERVER, string.Empty); // 初始化SDK
            if (code != YouMeErrorCode.YOUME_SUCCESS)
            {
                retInitSDK(false);
            }
        }
        else
        {
            // The failure is reported before the tip is shown, so callers are not held up by the
            // dialog.
            retInitSDK(false);
            // The permission tip is shown at most once until setShowPermessionTip sets the flag
            // again.
            if (_m_dIsShowPermessionTip)
            {
                _m_dIsShowPermessionTip = false;
                WCGPMesMgr.instance.showOneBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*youmepermessiontip"),
                    WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*ok"), null);
            }
        }
    }
}
