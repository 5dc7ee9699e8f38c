/*
 * Records an incoming donation log in the guild manager. When the log answers a request the local
 * player made, it also shows a tip with the donor's name and the card's quality-coloured name.
 */
using ZALSALIO.p014_GuildOp;

/// <summary>
/// 协议处理类
/// </summary>
public class WCGGSSubDealer_014_036_RetGuildDonateLog : WCGSubDealer<ZALSALIO_014_036_RetGuildDonateLog>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_014_036_RetGuildDonateLog _msg)
    {
        if (_msg == null) return;

        // Without a guild, nothing is recorded.
        if (!WCGSingleton<WCGGuildMgr>.instance.HasGuild()) return;

        // 记录捐献记录信息
        WCGSingleton<WCGGuildMgr>.instance.onRetGuildDonateLog(_msg.getGuildDonate());
        // This null check comes after recording, so a null log still reaches the manager.
        if (_msg.getGuildDonate() == null) return;

        // 寻找捐献记录对应的捐赠信息
        WCGGuildDonateReqInfo reqInfo = WCGSingleton<WCGGuildMgr>.instance.guild.getDonateReqInfoByReqId(_msg.getGuildDonate().getReqId());
        // Unknown request ids and requests made by other players end here without a tip.
        if (reqInfo == null || !WCGSingleton<WCGPlayerMgr>.instance.isPlayerSelf(reqInfo.reqPlayer.uId)) return;

        // 寻找卡牌配置信息
        WCGActorRefObj cardRefObj = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_msg.getGuildDonate().getCardId());
        if (cardRefObj == null) return;

        // 获得捐赠请求信息
        WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*guild_donate_other_give_self", 
            _msg.getGuildDonate().getGuildMemberInfo().getPlayerName(), cardRefObj.getNameWithQualityColor()));
    }
}
