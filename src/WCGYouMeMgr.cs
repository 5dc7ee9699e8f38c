/*
 * Wraps the voice SDK manager for the rest of the game: joining and leaving voice rooms, choosing
 * the room to speak in, and mute and volume controls. A disable flag is read from the general
 * config when the singleton is built. When it is set, every public method returns at once, getters
 * report false or 0, and no callback is invoked. Joining runs as a chain, SDK init and then
 * channel join, whose last step records the room id and calls the stored join callback. The room
 * id list is what marks a room as joined. It short-circuits repeat joins, gates SpeakToChannel,
 * and is emptied only when leaving all rooms succeeds.
 */
using System.Collections.Generic;
using UnityEngine;


public class WCGYouMeMgr : WCGSingleton<WCGYouMeMgr>
{

    private List<string> _m_lRoomIdList;
    
    private System.Action<bool> _m_dJoinRoomCallBack;
    private System.Action<bool> _m_dQuitRoomCallBack;

    public WCGYouMeMgr()
    {
        _m_lRoomIdList = new List<string>();
        _m_bIsDisableVoice = WCGSingleton<WCGRefCoreMgr>.instance.general.disableVoice;
    }


    //禁用语音标记
    private bool _m_bIsDisableVoice;
    public bool isDisableVoice
    {
        get { return _m_bIsDisableVoice; }
    }


    /// <summary>
    /// 加入语音房间
    /// </summary>
    public void joinRoom(string _roomId, System.Action<bool> _joinRoomCallBack, bool _isSingleRoom = true)
    {
        if (_m_bIsDisableVoice)
        {
            return;
        }

        if (string.IsNullOrEmpty(_roomId) || _roomId.Equals("0"))
        {
            // Empty ids and "0" are rejected with an error log and no callback, so the caller
            // hears nothing back.
            Debug.LogError("加入语音房间失败,roomId == 0 请把这个问题反映给Robin");
            return;
        }

        _m_dJoinRoomCallBack = null;
        if(_joinRoomCallBack!=null)
        {
            // Only the latest caller's callback is kept; earlier ones are dropped above.
            _m_dJoinRoomCallBack += _joinRoomCallBack;
        }

        //说明已经加入了该房间，直接返回
        if (_m_lRoomIdList.Contains(_roomId))
        {
            // A room already in the list answers true at once without touching the SDK. It still
            // becomes the speaking room when the single-room flag is set.
            if (_m_dJoinRoomCallBack != null)
            {
                _m_dJoinRoomCallBack(true);
            }
            if (_isSingleRoom)
            {
                this.SpeakToChannel(_roomId);
            }
            return;
        }

        // Each join carries its own room id and single-room flag to the SDK's answers, so a second
        // join before the first finishes does not take the first room's place.
        WCGSingleton<WCGYouMeSDKMgr>.instance.reqInitSDK(_isSuc => _joinRoomForInitSDK(_isSuc, _roomId, _isSingleRoom));
    }

    /// <summary>
    /// 退出语音房间
    /// </summary>
    public void quitRoom(System.Action<bool> _quitRoomCallBack)
    {
        if (_m_bIsDisableVoice)
        {
            return;
        }
        // As with joining, only the latest quit callback is kept.
        _m_dQuitRoomCallBack = null;
        if(_quitRoomCallBack!=null)
        {
            _m_dQuitRoomCallBack += _quitRoomCallBack;
        }
        // This leaves every channel at once; leaving a single room goes through quitRoomForRoomId
        // instead.
        WCGSingleton<WCGYouMeSDKMgr>.instance.reqLeaveChannelAll(_quitRoomForLeaveChannelAll);
    }

    /// <summary>
    /// 设置某房间可以人说话
    /// </summary>
    /// <param name="_roomId">Room identifier.</param>
    public void SpeakToChannel(string _roomId)
    {
        if (_m_bIsDisableVoice)
        {
            return;
        }

        if (string.IsNullOrEmpty(_roomId))
        {
            return;
        }

        // Only rooms recorded as joined can become the speaking room; any other id is ignored
        // without notice.
        if (!_m_lRoomIdList.Contains(_roomId))
        {
            return;
        }

        WCGSingleton<WCGYouMeSDKMgr>.instance.reqSpeakToChannel(_roomId, null);
    }


    /// <summary>
    /// 退出一个房间
    /// </summary>
    /// <param name="_roomId">Room identifier.</param>
    public void quitRoomForRoomId(string _roomId, System.Action<bool> _quitRoomForRoomIdCallBack)
    {
        if (_m_bIsDisableVoice)
        {
            return;
        }

        if(string.IsNullOrEmpty(_roomId))
        {
            return;
        }

        if (_m_lRoomIdList.Contains(_roomId))
        {
            // The id leaves the list as soon as the request is sent, whatever the SDK later
            // reports. The callback is handed straight to the SDK.
            _m_lRoomIdList.Remove(_roomId);
        }

        WCGSingleton<WCGYouMeSDKMgr>.instance.reqLeaveChannelMultiMode(_roomId, _quitRoomForRoomIdCallBack);
    }

    /// <summary>
    /// 设置揚聲器Mute狀態
    /// </summary>
    /// <param name="_isOpen">If set to <c>true</c> 开启.</param>
    public void setSpeakerMute(bool _isOpen)
    {
        if (_m_bIsDisableVoice)
        {
            return;
        }
        // The flag is inverted: passing true asks the SDK for mute off.
        WCGSingleton<WCGYouMeSDKMgr>.instance.reqSetSpeakerMute(!_isOpen);
    }

    /// <summary>
    /// 设置麦克风 Mute 狀態
    /// </summary>
    /// <param name="_isOpen">If set to <c>true</c> 开启</param>
    public void setMicrophoneMute(bool _isOpen)
    {
        if (_m_bIsDisableVoice)
        {
            return;
        }
        // The same inversion applies to the microphone, so passing true unmutes it.
        WCGSingleton<WCGYouMeSDKMgr>.instance.reqSetMicrophoneMute(!_isOpen);
    }


    /// <summary>
    /// 获取揚聲器的Mute狀態
    /// </summary>
    /// <returns><c>true</c>, if speaker mute was gotten, <c>false</c> otherwise.</returns>
    public bool getSpeakerMute()
    {
        if (_m_bIsDisableVoice)
        {
            // With voice disabled, both mute getters report false, meaning not muted.
            return false;
        }
        return WCGSingleton<WCGYouMeSDKMgr>.instance.reqGetSpeakerMute();
    }


    /// <summary>
    /// 获取麦克风的Mute狀態
    /// </summary>
    /// <returns><c>true</c>, if speaker mute was gotten, <c>false</c> otherwise.</returns>
    public bool getMicrophoneMute()
    {
        if (_m_bIsDisableVoice)
        {
            return false;
        }
        return WCGSingleton<WCGYouMeSDKMgr>.instance.reqGetMicrophoneMute();
    }

    /// <summary>
    /// 设置输出声音音量
    /// </summary>
    /// <param name="volume">音量值, 取值范围0-100</param>
    public void setVolume(uint volume)
    {
        if (_m_bIsDisableVoice)
        {
            return;
        }
        WCGSingleton<WCGYouMeSDKMgr>.instance.reqSetVolume(volume);
    }


    /// <summary>
    /// 获取输出声音音量
    /// </summary>
    public int getVolume()
    {
        if (_m_bIsDisableVoice)
        {
            return 0;
        }
        return WCGSingleton<WCGYouMeSDKMgr>.instance.reqGetVolume();
    }

    //================================================


    /// <summary>
    /// 加入房间
    /// </summary>
    /// <param name="_isSuc">If set to <c>true</c> 加入房间成功</param>
    private void _joinRoomForInitSDK(bool _isSuc, string _roomId, bool _isSingleRoom)
    {

        if (_isSuc)
        {
            // The player's UID, as a string, is the user id for the channel. The room id and
            // single-room flag travel along in the closure.
            WCGSingleton<WCGYouMeSDKMgr>.instance.reqJoinChannelMultiMode(
                WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID.ToString(), _roomId, _isJoinSuc => _joinRoomForJoinChannelMultiMode(_isJoinSuc, _roomId, _isSingleRoom));
        }
        else
        {
            // An init failure ends the chain: the join callback gets false and the room is not
            // recorded.
            if(_m_dJoinRoomCallBack!=null)
            {
                _m_dJoinRoomCallBack(false);
            }
        }

    }

    /// <summary>
    /// 加入房间回调
    /// </summary>
    /// <param name="_isSuc"></param>
    private void _joinRoomForJoinChannelMultiMode(bool _isSuc, string _roomId, bool _isSingleRoom)
    {
        if(_isSuc)
        {
            // Voice activity callbacks are switched on after every successful join.
            WCGSingleton<WCGYouMeSDKMgr>.instance.reqSetVadCallbackEnable(true);

            if (!_m_lRoomIdList.Contains(_roomId))
            {
                _m_lRoomIdList.Add(_roomId);
            }

            // The room was recorded just above because SpeakToChannel ignores rooms that are not
            // in the list.
            if(_isSingleRoom)
            {
                this.SpeakToChannel(_roomId);
            }

            if(_m_dJoinRoomCallBack!=null)
            {
                _m_dJoinRoomCallBack(true);
            }
        }
        else
        {
            if(_m_dJoinRoomCallBack!=null)
            {
                _m_dJoinRoomCallBack(false);
            }
        }
    }

    /// <summary>
    /// 退出房间
    /// </summary>
    /// <param name="_isSuc">退出房间是否成功</param>
    private void _quitRoomForLeaveChannelAll(bool _isSuc)
    {
        if(_isSuc)
        {
            // On success the room list is emptied and the SDK is uninitialised, so the next join
            // goes through SDK init again. On failure the list is kept.
            _m_lRoomIdList.Clear();
            WCGSingleton<WCGYouMeSDKMgr>.instance.reqUnInit(null);

            if(_m_dQuitRoomCallBack!=null)
            {
                _m_dQuitRoomCallBack(true);
            }
        }
        else
        {
            if(_m_dQuitRoomCallBack!=null)
            {
                _m_dQuitRoomCallBack(false);
            }
        }
    }
}
