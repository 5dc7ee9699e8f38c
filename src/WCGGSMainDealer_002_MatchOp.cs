/*
 * Builds the dispatcher for the match main protocol order. It gives the base class the main order
 * number and the match enum's maximum sub-order value, then registers one sub-dealer object per
 * handled sub-order. The numbers run from 001 to 028, then 040 to 048, then 080 to 082; the
 * numbers in between are not registered here.
 */
using ALBasicProtocolPack;

public class WCGGSMainDealer_002_MatchOp : ALBasicProtocolMainOrderDealer
{
    public WCGGSMainDealer_002_MatchOp() :
        base((int)_EWCGGSGameServerMainProtocolOrder.MatchOp, (int)_EWCGGSGameServerMatchSubProtocolOrder.MaxGameServerMatchOrderCnt)
    {
        regDealer(new WCGGSSubDealer_002_001_ReqStartNormalMatchResult());
        regDealer(new WCGGSSubDealer_002_002_NormalMatchingResult());
        regDealer(new WCGGSSubDealer_002_003_ReqCancelNormalMatchResult());
        regDealer(new WCGGSSubDealer_002_004_RetBattleState());
        regDealer(new WCGGSSubDealer_002_006_RetConfirmMatchReady());
        regDealer(new WCGGSSubDealer_002_007_RetSetupMatchTeam());
        regDealer(new WCGGSSubDealer_002_008_RetInvitePlayer());
        regDealer(new WCGGSSubDealer_002_009_OnMatchInvite());
        regDealer(new WCGGSSubDealer_002_010_RetNormalRoomInfo());
        regDealer(new WCGGSSubDealer_002_011_RetJoinMatchTeam());
        regDealer(new WCGGSSubDealer_002_012_OnMatchBegin());
        regDealer(new WCGGSSubDealer_002_013_RetLeaveMatchTeam());
        regDealer(new WCGGSSubDealer_002_014_OnMatchTeamInfoUpdate());
        regDealer(new WCGGSSubDealer_002_015_OnLeaveMatchTeam());
        regDealer(new WCGGSSubDealer_002_016_RetSetTeamLineup());
        regDealer(new WCGGSSubDealer_002_017_RetSetTeamReady());
        regDealer(new WCGGSSubDealer_002_018_RetTeamStartMatch());
        regDealer(new WCGGSSubDealer_002_019_RetTeamKickMember());
        regDealer(new WCGGSSubDealer_002_020_OnMatchConfirmInfoUpdate());
        regDealer(new WCGGSSubDealer_002_021_RetChangeLineupOnConfirming());
        regDealer(new WCGGSSubDealer_002_022_OnMatchTeamMemberLeaved());
        regDealer(new WCGGSSubDealer_002_023_OnMatchTeamMemberAdded());
        regDealer(new WCGGSSubDealer_002_024_OnPlayerConfirmed());
        regDealer(new WCGGSSubDealer_002_025_OnTeamMemberLineUpdated());
        regDealer(new WCGGSSubDealer_002_026_OnOtherRejectJoinTeam());
        regDealer(new WCGGSSubDealer_002_027_OnCanceledSearching());
        regDealer(new WCGGSSubDealer_002_028_OnTeamMemberSetReady());
        regDealer(new WCGGSSubDealer_002_040_OnPlayerStateChanged());
        regDealer(new WCGGSSubDealer_002_041_OnMatchMemberLineUpdated());
        regDealer(new WCGGSSubDealer_002_042_OnPartnerEditChangedOnConfirming());
        // Number 005 is registered after 042, so registration order does not follow the numbering.
        regDealer(new WCGGSSubDealer_002_005_RetTeamState());
        // Three separate dealers, 043 to 045, handle voice-setting changes in the teaming,
        // confirming and battling stages.
        regDealer(new WCGGSSubDealer_002_043_OnVocieSettingChgedTeaming());
        regDealer(new WCGGSSubDealer_002_044_OnVocieSettingChgedConfirming());
        regDealer(new WCGGSSubDealer_002_045_OnVocieSettingChgedBattling());
        regDealer(new WCGGSSubDealer_002_046_OnMatchMemberCardAdded());
        regDealer(new WCGGSSubDealer_002_047_OnPlayerCheckReady());
        regDealer(new WCGGSSubDealer_002_048_OnCheckReadyFailed());
        // Numbers 080 to 082 are the only dealers in this list whose names begin with Req.
        regDealer(new WCGGSSubDealer_002_080_ReqSearchStateInfo());
        regDealer(new WCGGSSubDealer_002_081_ReqQueryCheckReadyState());
        regDealer(new WCGGSSubDealer_002_082_ReqCheckReadyConfirm());
    }
}
