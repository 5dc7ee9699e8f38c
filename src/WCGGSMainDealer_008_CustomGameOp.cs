/*
 * Builds the dispatcher for the custom game main protocol order. It gives the base class the main
 * order number and the custom game enum's maximum sub-order value, then registers one sub-dealer
 * object per handled sub-order. Ret dealers for team and room requests use 001 to 022, and On
 * dealers for server notifications use 030 to 046.
 */
using ALBasicProtocolPack;

public class WCGGSMainDealer_008_CustomGameOp : ALBasicProtocolMainOrderDealer
{
    public WCGGSMainDealer_008_CustomGameOp() :
        base((int)_EWCGGSGameServerMainProtocolOrder.CustomGameOp, (int)_EWCGGSGameServerCustomGameSubProtocolOrder.MaxGameServerCustomGameOrderCnt)
    {
        regDealer(new WCGGSSubDealer_008_001_RetSetupCustomTeam());
        regDealer(new WCGGSSubDealer_008_002_RetInviteIntoCustomTeam());
        regDealer(new WCGGSSubDealer_008_003_RetRejectJoinCustomTeam());
        regDealer(new WCGGSSubDealer_008_004_RetAcceptJoinCustomTeam());
        regDealer(new WCGGSSubDealer_008_005_RetSetCustomTeamLineUp());
        regDealer(new WCGGSSubDealer_008_006_RetQueryCustomTeamInfo());
        regDealer(new WCGGSSubDealer_008_007_RetAddCustomTeamRobot());
        regDealer(new WCGGSSubDealer_008_008_RetLeaveCustomTeam());
        regDealer(new WCGGSSubDealer_008_009_RetStartCustomGame());
        regDealer(new WCGGSSubDealer_008_010_RetCustomTeamSetReady());
        regDealer(new WCGGSSubDealer_008_011_RetKickCustomTeamMember());
        regDealer(new WCGGSSubDealer_008_012_RetExchangeWithSlot());
        regDealer(new WCGGSSubDealer_008_013_RetCancelExchangeWithSlot());
        regDealer(new WCGGSSubDealer_008_014_RetAgreeWithExchange());
        regDealer(new WCGGSSubDealer_008_015_RetRejectExchange());
        regDealer(new WCGGSSubDealer_008_016_RetChangeRobotSetting());
        // The notification dealers start at 030. Numbers 023 to 029 are not registered.
        regDealer(new WCGGSSubDealer_008_030_OnCustomTeamMemberAdded());
        regDealer(new WCGGSSubDealer_008_031_OnCustomTeamMemberLeaved());
        regDealer(new WCGGSSubDealer_008_032_OnCustomTeamMemberLineupUpdated());
        regDealer(new WCGGSSubDealer_008_033_OnCustomTeamMemberSetReady());
        regDealer(new WCGGSSubDealer_008_034_OnCustomGameReadyToStart());
        regDealer(new WCGGSSubDealer_008_035_OnLeaveCustomTeam());
        regDealer(new WCGGSSubDealer_008_036_OnCustomTeamHostChanged());
        regDealer(new WCGGSSubDealer_008_037_OnCustomGameInvited());
        regDealer(new WCGGSSubDealer_008_038_OnSlotMemberExchanged());
        regDealer(new WCGGSSubDealer_008_039_OnExchangeSessionBegin());
        regDealer(new WCGGSSubDealer_008_040_OnExchangeSessionEnd());
        regDealer(new WCGGSSubDealer_008_041_OnRobotSettingChanged());
        regDealer(new WCGGSSubDealer_008_042_OnMemberOnlineStateChanged());
        // Numbers 017 to 022 are registered after the 030 to 042 notifications, so registration
        // order does not follow the numbering.
        regDealer(new WCGGSSubDealer_008_017_RetExitOb());
        regDealer(new WCGGSSubDealer_008_018_RetCustomRoomList());
        regDealer(new WCGGSSubDealer_008_019_RetConfigCustomRoom());
        regDealer(new WCGGSSubDealer_008_020_RetSearchCustomRoom());
        regDealer(new WCGGSSubDealer_008_021_ReqQuickJoinCustomRoom());
        regDealer(new WCGGSSubDealer_008_022_RetJoinCustomRoom());
        // This is a separate class from the match dispatcher's dealer with the same suffix, and it
        // is registered under the custom game order.
        regDealer(new WCGGSSubDealer_008_043_OnOtherRejectJoinTeam());
        regDealer(new WCGGSSubDealer_008_044_OnVoiceSettingChgedCustoming());
        regDealer(new WCGGSSubDealer_008_045_OnCustomRoomSettingUpdated());
        regDealer(new WCGGSSubDealer_008_046_OnOtherCustomMemberEditStateChged());
    }
}
