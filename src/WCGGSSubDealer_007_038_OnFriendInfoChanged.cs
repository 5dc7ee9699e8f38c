/*
 * Passes a friend's changed info to WCGFriendMgr.onFriendInfoChanged and drops null messages.
 */
using UnityEngine;
using ZALSALIO.p007_FriendOp;
using ALBasicProtocolPack;

/// <summary>
/// 好友信息改变
/// </summary>
public class WCGGSSubDealer_007_038_OnFriendInfoChanged : WCGSubDealer<ZALSALIO_007_038_OnFriendInfoChanged>
{
    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_007_038_OnFriendInfoChanged _msg)
    {
        if (_msg == null)
        {
            return;
        }
        WCGSingleton<WCGFriendMgr>.instance.onFriendInfoChanged(_msg.getInfo());
    }
}
