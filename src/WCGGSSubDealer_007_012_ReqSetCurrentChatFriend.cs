/*
 * Receives the set-current-chat-friend reply; after the null check nothing more is done with it.
 */
using UnityEngine;
using ZALSALIO.p007_FriendOp;
using ALBasicProtocolPack;

/// <summary>
/// 设置下正在聊天的好友
/// </summary>
public class WCGGSSubDealer_007_012_ReqSetCurrentChatFriend : WCGSubDealer<ZALSALIO_007_012_RetSetCurrentChatFriend>
{
    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_007_012_RetSetCurrentChatFriend _msg)
    {
        if (_msg == null)
        {
            return;
        }
    }
}
