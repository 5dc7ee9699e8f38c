/// <summary>
/// Registers forty-three guild sub-dealers with the base main-order dealer constructed with 14 and
/// 200, the largest second argument among these main dealers. They fall into three numbered blocks,
/// registered in this order: replies for queries and changes from 001 to 024, donation replies from
/// 030 to 038, and On notifications from 100 to 110.
/// </summary>
public class WCGSGMainDealer_014_GuildOp : ALBasicProtocolPack.ALBasicProtocolMainOrderDealer
{
	public WCGSGMainDealer_014_GuildOp()
		: base(14, 200)
	{
        // The 001 to 024 block covers queries, the join and leave flow, member management and the
        // guild setting changes (name, icon, national, join grades, join limit, manifesto).
        regDealer(new WCGGSSubDealer_014_001_RetPlayerGuildInfo());
        regDealer(new WCGGSSubDealer_014_002_RetQueryGuildList());
        regDealer(new WCGGSSubDealer_014_003_RetRequestJoinGuildList());
        regDealer(new WCGGSSubDealer_014_004_RetJoinGuild());
        regDealer(new WCGGSSubDealer_014_005_RetCancelJoinGuild());
        regDealer(new WCGGSSubDealer_014_006_RetCreateGuild());
        regDealer(new WCGGSSubDealer_014_007_RetSearchGuild());
        regDealer(new WCGGSSubDealer_014_008_RetGuildMemberList());
		regDealer(new WCGGSSubDealer_014_009_RetTransferGuildMaster());
        regDealer(new WCGGSSubDealer_014_010_RetLeaveGuild());
        regDealer(new WCGGSSubDealer_014_011_RetKickOutMember());
        regDealer(new WCGGSSubDealer_014_012_RetChangeMemberPost());
        regDealer(new WCGGSSubDealer_014_014_RetDisbandGuild());
        regDealer(new WCGGSSubDealer_014_015_RetGuildApplyList());
        regDealer(new WCGGSSubDealer_014_016_RetDealGuildApply());
        regDealer(new WCGGSSubDealer_014_017_RetLoadGuildChatList());
        regDealer(new WCGGSSubDealer_014_018_RetSendGuildChat());
        regDealer(new WCGGSSubDealer_014_019_RetChangeGuildName());
        regDealer(new WCGGSSubDealer_014_020_RetChangeGuildIcon());
        regDealer(new WCGGSSubDealer_014_021_RetChangeGuildNational());
        regDealer(new WCGGSSubDealer_014_022_RetChangeGuildJoinGrades());
        regDealer(new WCGGSSubDealer_014_023_RetChangeGuildJoinLimit());
        regDealer(new WCGGSSubDealer_014_024_RetChangeGuildManifesto());
        // The donation block, 030 to 038, runs as one group after the setting changes: sign-in,
        // donate lists and logs, donating, and request removal.
        regDealer(new WCGGSSubDealer_014_030_RetGuildDailySign());
        regDealer(new WCGGSSubDealer_014_031_RetGuildReqDonateList());
        regDealer(new WCGGSSubDealer_014_032_RetGuildDonateLogList());
        regDealer(new WCGGSSubDealer_014_033_RetSendGuildDonate());
        regDealer(new WCGGSSubDealer_014_034_RetDoGuildDonate());
        regDealer(new WCGGSSubDealer_014_035_RetGuildReqDonate());
        regDealer(new WCGGSSubDealer_014_036_RetGuildDonateLog());
        regDealer(new WCGGSSubDealer_014_037_RetRefreshDonateTotalTimeTag());
        regDealer(new WCGGSSubDealer_014_038_ReRemoveGuildDonateReq());
        // The On block, 100 to 110, covers guild, apply, member and chat notifications, including
        // member online and player state changes.
        regDealer(new WCGGSSubDealer_014_100_OnUpdateGuildInfo());
        regDealer(new WCGGSSubDealer_014_101_OnRemoveGuild());
        regDealer(new WCGGSSubDealer_014_102_OnAddGuildApply());
        regDealer(new WCGGSSubDealer_014_103_OnRemoveGuildApply());
        regDealer(new WCGGSSubDealer_014_104_OnRefreshMember());
        regDealer(new WCGGSSubDealer_014_105_OnRemoveMember());
        regDealer(new WCGGSSubDealer_014_106_OnAddMember());
        regDealer(new WCGGSSubDealer_014_107_OnGuildChatNotify());
        regDealer(new WCGGSSubDealer_014_108_OnAddPlayerApply());
        regDealer(new WCGGSSubDealer_014_109_OnMemberOnlineStateChanged());
        regDealer(new WCGGSSubDealer_014_110_OnMemberPlayerStateChanged());
	}
}
