/*
 * Translates the voice SDK's string event messages into calls on WCGYouMeSDKMgr. OnEvent splits
 * each message and reads the event code. It forwards init, join, leave-all, speak and other-member
 * voice events to the matching ret method, passing either a success flag or the message's service
 * parameter, and ignores every other event. OnRequestRestApi and OnMemberChange accept their
 * messages but do nothing with them.
 */
using UnityEngine;

public class WCGYouMeSDKCallBackMgr : WCGSingleton<WCGYouMeSDKCallBackMgr>
{
    public WCGYouMeSDKCallBackMgr()
    {
    }


    /// <summary>
    /// 会议流程回调
    /// </summary>
    /// <param name="strParam">回调参数，需要进行解析.</param>
    public void OnEvent(string strParam)
    {
        // The message is split into at most four pieces, code first and service parameter fourth.
        // Commas inside the service parameter therefore stay in it: "7,0,r,a,b" yields "a,b".
        string[] tokens = strParam.Split(new char[] { ',' }, 4);
        if (tokens == null)
        {
            return;
        }
        // The message must have at least four fields, the first an integer. Otherwise int.Parse or
        // the index into tokens throws.
        YouMe.YouMeEvent statusCodeType = (YouMe.YouMeEvent)int.Parse(tokens[0]);
        // The second and third fields are never read.
        string serviceParam = tokens[3];

        switch (statusCodeType)
        {
            // Init results are forwarded as a bool with no other detail.
            case YouMe.YouMeEvent.YOUME_EVENT_INIT_OK:
                {
                    //尝试加入语音房间成功
                    WCGSingleton<WCGYouMeSDKMgr>.instance.retInitSDK(true);
                    break;
                }
            case YouMe.YouMeEvent.YOUME_EVENT_INIT_FAILED:
                {
                    //尝试加入语音房间失败
                    WCGSingleton<WCGYouMeSDKMgr>.instance.retInitSDK(false);
                    break;
                }
            case YouMe.YouMeEvent.YOUME_EVENT_JOIN_OK:
                {
                    //加入房间成功
                    WCGSingleton<WCGYouMeSDKMgr>.instance.retJoinChannelMultiModeCallBack(true);
                    break;
                }
            // Leaving all rooms is only ever reported as success from here; no leave failure is
            // forwarded.
            case YouMe.YouMeEvent.YOUME_EVENT_LEAVED_ALL:
                {
                    //退出所有房间
                    WCGSingleton<WCGYouMeSDKMgr>.instance.retLeaveChannelAll(true);
                    break;
                }
            case YouMe.YouMeEvent.YOUME_EVENT_JOIN_FAILED:
                {
                    //加入房间失败
                    WCGSingleton<WCGYouMeSDKMgr>.instance.retJoinChannelMultiModeCallBack(false);
                    break;
                }
            // This and the other empty cases below are accepted and dropped, the same as default.
            case YouMe.YouMeEvent.YOUME_EVENT_REC_FAILED:
                {
                    break;
                }
            case YouMe.YouMeEvent.YOUME_EVENT_RECONNECTING:
                {
                    break;
                }
            case YouMe.YouMeEvent.YOUME_EVENT_RECONNECTED:
                {
                    break;
                }
            case YouMe.YouMeEvent.YOUME_EVENT_OTHERS_MIC_OFF:
                {
                    break;
                }
            case YouMe.YouMeEvent.YOUME_EVENT_OTHERS_MIC_ON:
                {
                    break;
                }
            case YouMe.YouMeEvent.YOUME_EVENT_OTHERS_SPEAKER_ON:
                {
                    break;
                }
            case YouMe.YouMeEvent.YOUME_EVENT_OTHERS_SPEAKER_OFF:
                {
                    break;
                }
            // The voice on and off events are the only forwards that carry serviceParam instead of
            // a bool.
            case YouMe.YouMeEvent.YOUME_EVENT_OTHERS_VOICE_ON:
                {
                    //有成员开始讲话,serviceParam：谁开始讲话
                    WCGSingleton<WCGYouMeSDKMgr>.instance.retOthersVoiceOn(serviceParam);
                    break;
                }
            case YouMe.YouMeEvent.YOUME_EVENT_OTHERS_VOICE_OFF:
                {
                    //有成员停止讲话,serviceParam：谁停止讲话
                    WCGSingleton<WCGYouMeSDKMgr>.instance.retOthersVoiceOff(serviceParam);
                    break;
                }
            case YouMe.YouMeEvent.YOUME_EVENT_MY_MIC_LEVEL:
                {
                    break;
                }
            case YouMe.YouMeEvent.YOUME_EVENT_MIC_CTR_ON:
                {
                    break;
                }
            case YouMe.YouMeEvent.YOUME_EVENT_MIC_CTR_OFF:
                {
                    break;
                }
            case YouMe.YouMeEvent.YOUME_EVENT_SPEAKER_CTR_ON:
                {
                    break;
                }
            case YouMe.YouMeEvent.YOUME_EVENT_SPEAKER_CTR_OFF:
                {
                    break;
                }
            case YouMe.YouMeEvent.YOUME_EVENT_LISTEN_OTHER_ON:
                {
                    break;
                }
            case YouMe.YouMeEvent.YOUME_EVENT_LISTEN_OTHER_OFF:
                {
                    break;
                }
            case YouMe.YouMeEvent.YOUME_EVENT_SPEAK_SUCCESS:
                {
                    //设置某房间可以人说话成功
                    WCGSingleton<WCGYouMeSDKMgr>.instance.retSpeakToChannel(true);
                    break;
                }
            case YouMe.YouMeEvent.YOUME_EVENT_SPEAK_FAILED:
                {
                    //设置某房间可以人说话失败
                    WCGSingleton<WCGYouMeSDKMgr>.instance.retSpeakToChannel(false);

                    break;
                }
            case YouMe.YouMeEvent.YOUME_EVENT_RESUMED:
                {
                    break;
                }
            case YouMe.YouMeEvent.YOUME_EVENT_PAUSED:
                {
                    break;
                }
            // Codes outside the listed events are ignored.
            default:
                break;
        }

    }



    /// <summary>
    /// 请求语音服务返回
    /// </summary>
    /// <param name="strParam">回调参数，包括了后台返回的参数，需要根据此参数做一定处理.</param>
    public void OnRequestRestApi(string strParam)
    {
    }



    /// <summary>
    /// Member-change messages are accepted but not handled.
    /// </summary>
    public void OnMemberChange(string strParam)
    {
    }
}
