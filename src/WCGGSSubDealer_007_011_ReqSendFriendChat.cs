/*
 * Handles the send-friend-chat reply only for failure, showing a one-button message box; a
 * successful reply needs no action here.
 */
using UnityEngine;
using ZALSALIO.p007_FriendOp;
using ALBasicProtocolPack;

/// <summary>
/// 请求给好友发送聊天信息
/// </summary>
public class WCGGSSubDealer_007_011_ReqSendFriendChat : WCGSubDealer<ZALSALIO_007_011_RetSendFriendChat>
{
    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_007_011_RetSendFriendChat _msg)
    {
        if (_msg == null)
        {
            return;
        }
        if (_msg.getErrCode() != (int)EWCGErrorType.SUCCESS)
        {
            // The text key embeds the raw code, so code 5 gives "#*friend_error_5"; the button
            // text uses "#*ok".
            WCGPMesMgr.instance.showOneBtnMes(
                WCGSingleton<WCGTextTranslate>.instance.getLanguage(string.Format("#*friend_error_{0}", _msg.getErrCode())),
                WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*ok"), null);
            return;
        }
    }
}
