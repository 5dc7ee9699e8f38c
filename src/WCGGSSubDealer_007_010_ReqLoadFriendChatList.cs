/*
 * Passes the loaded friend chat history reply whole to WCGFriendMgr.onReqLoadFriendChatList and
 * drops null messages.
 */
using UnityEngine;
using ZALSALIO.p007_FriendOp;
using ALBasicProtocolPack;

/// <summary>
/// 请求拉取和好友聊天的记录
/// </summary>
public class WCGGSSubDealer_007_010_ReqLoadFriendChatList : WCGSubDealer<ZALSALIO_007_010_RetLoadFriendChatList>
{
    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_007_010_RetLoadFriendChatList _msg)
    {
        if (_msg == null)
        {
            return;
        }
        WCGSingleton<WCGFriendMgr>.instance.onReqLoadFriendChatList(_msg);
    }
}
