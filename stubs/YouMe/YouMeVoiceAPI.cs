// Stand-in for the YouMe voice SDK, a voice service and the device's microphone and speaker, which
// can't be had here. It keeps the state the game sets (initialised, joined rooms, mute switches,
// volume) and answers as the SDK does: the call returns an error code at once, and the outcome
// comes later as an event, a message "event,errorcode,channel,param" sent on the next frame to the
// method OnEvent of the GameObject named by SetCallback. No sound is recorded or played.
using System.Collections.Generic;
using UnityEngine;

namespace YouMe
{
    public enum YouMeErrorCode
    {
        YOUME_SUCCESS = 0,
        YOUME_ERROR_WRONG_STATE = -1,
        YOUME_ERROR_CHANNEL_NOT_EXIST = -2,
    }

    public enum YOUME_RTC_SERVER_REGION
    {
        RTC_CN_SERVER = 0,
    }

    public enum YouMeEvent
    {
        YOUME_EVENT_INIT_OK = 0,
        YOUME_EVENT_INIT_FAILED,
        YOUME_EVENT_JOIN_OK,
        YOUME_EVENT_JOIN_FAILED,
        YOUME_EVENT_LEAVED_ALL,
        YOUME_EVENT_REC_FAILED,
        YOUME_EVENT_RECONNECTING,
        YOUME_EVENT_RECONNECTED,
        YOUME_EVENT_OTHERS_MIC_ON,
        YOUME_EVENT_OTHERS_MIC_OFF,
        YOUME_EVENT_OTHERS_SPEAKER_ON,
        YOUME_EVENT_OTHERS_SPEAKER_OFF,
        YOUME_EVENT_OTHERS_VOICE_ON,
        YOUME_EVENT_OTHERS_VOICE_OFF,
        YOUME_EVENT_MY_MIC_LEVEL,
        YOUME_EVENT_MIC_CTR_ON,
        YOUME_EVENT_MIC_CTR_OFF,
        YOUME_EVENT_SPEAKER_CTR_ON,
        YOUME_EVENT_SPEAKER_CTR_OFF,
        YOUME_EVENT_LISTEN_OTHER_ON,
        YOUME_EVENT_LISTEN_OTHER_OFF,
        YOUME_EVENT_SPEAK_SUCCESS,
        YOUME_EVENT_SPEAK_FAILED,
        YOUME_EVENT_RESUMED,
        YOUME_EVENT_PAUSED,
    }

    public class YouMeVoiceAPI
    {
        private static YouMeVoiceAPI _g_instance;

        private string _m_sCallbackObjName;
        private bool _m_bInited;
        private readonly HashSet<string> _m_hsChannels = new HashSet<string>();
        private bool _m_bSpeakerMute;
        private bool _m_bMicrophoneMute;
        private int _m_iVolume = 100;

        public static YouMeVoiceAPI GetInstance()
        {
            if (null == _g_instance)
            {
                _g_instance = new YouMeVoiceAPI();
            }
            return _g_instance;
        }

        public void SetCallback(string _objName) { _m_sCallbackObjName = _objName; }

        // There is no network nor voice detection here: the regions, the mobile network switch and
        // the voice detection switch change nothing.
        public void SetServerRegion(string[] _regions) { }

        public void SetUseMobileNetworkEnabled(bool _enabled) { }

        public void SetVadCallbackEnabled(bool _enabled) { }

        public YouMeErrorCode Init(string _appKey, string _appSecret, YOUME_RTC_SERVER_REGION _region, string _extRegion)
        {
            if (_m_bInited)
            {
                return YouMeErrorCode.YOUME_ERROR_WRONG_STATE;
            }
            _m_bInited = true;
            _post(YouMeEvent.YOUME_EVENT_INIT_OK, string.Empty, string.Empty);
            return YouMeErrorCode.YOUME_SUCCESS;
        }

        public YouMeErrorCode UnInit()
        {
            if (!_m_bInited)
            {
                return YouMeErrorCode.YOUME_ERROR_WRONG_STATE;
            }
            _m_bInited = false;
            _m_hsChannels.Clear();
            return YouMeErrorCode.YOUME_SUCCESS;
        }

        public YouMeErrorCode JoinChannelMultiMode(string _userId, string _channelId, bool _checkRoomExist)
        {
            if (!_m_bInited)
            {
                return YouMeErrorCode.YOUME_ERROR_WRONG_STATE;
            }
            _m_hsChannels.Add(_channelId);
            _post(YouMeEvent.YOUME_EVENT_JOIN_OK, _channelId, _userId);
            return YouMeErrorCode.YOUME_SUCCESS;
        }

        public YouMeErrorCode LeaveChannelMultiMode(string _channelId)
        {
            return _m_hsChannels.Remove(_channelId) ? YouMeErrorCode.YOUME_SUCCESS : YouMeErrorCode.YOUME_ERROR_CHANNEL_NOT_EXIST;
        }

        public YouMeErrorCode LeaveChannelAll()
        {
            if (!_m_bInited)
            {
                return YouMeErrorCode.YOUME_ERROR_WRONG_STATE;
            }
            _m_hsChannels.Clear();
            _post(YouMeEvent.YOUME_EVENT_LEAVED_ALL, string.Empty, string.Empty);
            return YouMeErrorCode.YOUME_SUCCESS;
        }

        public YouMeErrorCode SpeakToChannel(string _channelId)
        {
            if (!_m_hsChannels.Contains(_channelId))
            {
                return YouMeErrorCode.YOUME_ERROR_CHANNEL_NOT_EXIST;
            }
            _post(YouMeEvent.YOUME_EVENT_SPEAK_SUCCESS, _channelId, string.Empty);
            return YouMeErrorCode.YOUME_SUCCESS;
        }

        public void SetSpeakerMute(bool _mute)
        {
            if (_m_bSpeakerMute == _mute) return;
            _m_bSpeakerMute = _mute;
            _post(_mute ? YouMeEvent.YOUME_EVENT_SPEAKER_CTR_OFF : YouMeEvent.YOUME_EVENT_SPEAKER_CTR_ON, string.Empty, string.Empty);
        }

        public void SetMicrophoneMute(bool _mute)
        {
            if (_m_bMicrophoneMute == _mute) return;
            _m_bMicrophoneMute = _mute;
            _post(_mute ? YouMeEvent.YOUME_EVENT_MIC_CTR_OFF : YouMeEvent.YOUME_EVENT_MIC_CTR_ON, string.Empty, string.Empty);
        }

        public bool GetSpeakerMute() { return _m_bSpeakerMute; }

        public bool GetMicrophoneMute() { return _m_bMicrophoneMute; }

        public void SetVolume(uint _volume) { _m_iVolume = (int)_volume; }

        public int GetVolume() { return _m_iVolume; }

        private void _post(YouMeEvent _event, string _channelId, string _param)
        {
            YouMeMessagePump.post(_m_sCallbackObjName, "OnEvent",
                (int)_event + "," + (int)YouMeErrorCode.YOUME_SUCCESS + "," + _channelId + "," + _param);
        }
    }

    /// <summary>
    /// Hands the SDK's messages to the game on the next frame, as the native side's message call does.
    /// </summary>
    public class YouMeMessagePump : MonoBehaviour
    {
        private static YouMeMessagePump _g_pump;
        private readonly List<string[]> _m_lMessages = new List<string[]>();

        public static void post(string _objName, string _method, string _param)
        {
            if (null == _g_pump)
            {
                GameObject go = new GameObject("YouMeMessagePump");
                Object.DontDestroyOnLoad(go);
                _g_pump = go.AddComponent<YouMeMessagePump>();
            }
            _g_pump._m_lMessages.Add(new string[] { _objName, _method, _param });
        }

        void Update()
        {
            string[][] messages = _m_lMessages.ToArray();
            _m_lMessages.Clear();
            foreach (string[] message in messages)
            {
                GameObject target = null == message[0] ? null : GameObject.Find(message[0]);
                if (null != target)
                {
                    target.SendMessage(message[1], message[2]);
                }
            }
        }
    }
}
