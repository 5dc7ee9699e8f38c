/*
 * Forwards an incoming friend chat notification whole to WCGFriendMgr.onFriendChatNotify and skips
 * null messages.
 */
using UnityEngine;
using ZALSALIO.p007_FriendOp;
using ALBasicProtocolPack;

/// <summary>
/// 好友聊天信息发送通知
/// </summary>
public class WCGGSSubDealer_007_040_OnFriendChatNotify : WCGSubDealer<ZALSALIO_007_040_OnFriendChatNotify>
{
    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_007_040_OnFriendChatNotify _msg)
    {
        if (_msg == null)
        {
            return;
        }
        WCGSingleton<WCGFriendMgr>.instance.onFriendChatNotify(_msg);
    }
}
