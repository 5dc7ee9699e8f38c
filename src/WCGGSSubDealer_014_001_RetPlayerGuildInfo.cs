/*
 * Processes the player guild info reply and runs follow-up work tied to login. The reply is stored
 * first, because the later guild checks and the push tag read the guild manager's state. A player
 * in a guild then requests chat, donation request and donation log data, plus the apply list for a
 * master, and leaves the join-guild screen if it is open. Afterwards the step counter advances,
 * SDK events are sent, and the push alias and tags are set.
 */
using ALBasicProtocolPack;

public class WCGGSSubDealer_014_001_RetPlayerGuildInfo : WCGSubDealer<ZALSALIO.p014_GuildOp.ZALSALIO_014_001_RetPlayerGuildInfo>
{
    public WCGGSSubDealer_014_001_RetPlayerGuildInfo()
    {
    }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p014_GuildOp.ZALSALIO_014_001_RetPlayerGuildInfo _msg)
    {
        if (_msg == null)
        {
            return;
        }
        WCGSingleton<WCGGuildMgr>.instance.onRetPlayerGuildInfo(_msg);
        if (WCGSingleton<WCGGuildMgr>.instance.HasGuild())
        {
            if (WCGSingleton<WCGGuildMgr>.instance.guild.guildPost == EWCGGuildPost.MASTER)
            {
                // Only the guild master requests the apply list.
                WCGSingleton<WCGGuildMgr>.instance.reqGuildApplyList();
            }
            WCGSingleton<WCGGuildMgr>.instance.reqLoadGuildChatList();
            WCGSingleton<WCGGuildMgr>.instance.reqGuildReqDonateList();
            WCGSingleton<WCGGuildMgr>.instance.reqGuildDonateLogList();
            // The list of guilds the player applied to is cleared once the player has a guild.
            WCGSingleton<WCGGuildMgr>.instance.clearApplyGuildList();
            if (_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneJoinGuild>.instance.isEntered)
            {
                // If the join-guild screen is open, the UI rolls back one step and then queues the
                // main guild view.
                WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
                WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIWndQueueMainReuseNode(EWCGUIViewType.GUILD));
            }
        }
        WCGGSClientListener.instance.reqPlayerInfoStepCounter.addDoneStepCount();
        WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.reqADGameEvent(EWCGGameEventIndex.GE_LOGINGAMESERVERSUC);
        // The login-success event is sent every time; a create-role event is added only for a new
        // account.
        if (WCGSingleton<WCGSDKDataMgr>.instance.isNewAccount)
        {
            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.reqADGameEvent(EWCGGameEventIndex.GE_CREATEROLE);
        }
        // The push alias is the player UID; the tags are the login type, the platform id and, for
        // guild members only, the guild id.
        WCGSingleton<WCGSDKAPIJPushMgr>.instance.setAlias(WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID.ToString());
        WCGSingleton<WCGSDKAPIJPushMgr>.instance.setTag(WCGSingleton<WCGSDKDataMgr>.instance.nowLoginType.ToString());
        WCGSingleton<WCGSDKAPIJPushMgr>.instance.addTag(WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.platformId.ToString());
        if (WCGSingleton<WCGGuildMgr>.instance.HasGuild())
        {
            WCGSingleton<WCGSDKAPIJPushMgr>.instance.addTag(WCGSingleton<WCGGuildMgr>.instance.guild.Id.ToString());
        }
    }
}
