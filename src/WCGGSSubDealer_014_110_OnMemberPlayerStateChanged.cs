/*
 * Forwards a member's uid and new state to the guild manager's onGuildMemberUserStateChange,
 * casting the raw state number to EWCGUserState. A null notice is ignored.
 */
using ZALSALIO.p014_GuildOp;

/// <summary>
/// 协议处理类
/// </summary>
public class WCGGSSubDealer_014_110_OnMemberPlayerStateChanged : WCGSubDealer<ZALSALIO_014_110_OnMemberPlayerStateChanged>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_014_110_OnMemberPlayerStateChanged _msg)
    {
        if (_msg == null) return;

        WCGSingleton<WCGGuildMgr>.instance.onGuildMemberUserStateChange(_msg.getUid(), (EWCGUserState)_msg.getNewState());
    }
}
