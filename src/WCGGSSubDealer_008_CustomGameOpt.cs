/*
 * Passes custom-team replies (setup, invite, reject-join and accept-join) to the
 * WCGCustomBattleProtocolMgr singleton. Each handler casts the integer error code to
 * EErrWCGPlayerMatchingErr. The handlers do no null check and do not branch on the code, so all
 * interpretation of the result happens in the manager.
 */
using ALBasicProtocolPack;

public class WCGGSSubDealer_008_001_RetSetupCustomTeam:WCGSubDealer<ZALSALIO.p008_CustomGameOpt.ZALSALIO_008_001_RetSetupCustomTeam>
{
    public WCGGSSubDealer_008_001_RetSetupCustomTeam()
    {
    }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p008_CustomGameOpt.ZALSALIO_008_001_RetSetupCustomTeam _msg)
    {
        // A C# enum cast is unchecked, so a code with no named member still reaches the manager as
        // that numeric value.
        WCGSingleton<WCGCustomBattleProtocolMgr>.instance.retSetupCustomTeam((EErrWCGPlayerMatchingErr)_msg.getErrorCode());
    }
}

public class WCGGSSubDealer_008_002_RetInviteIntoCustomTeam:WCGSubDealer<ZALSALIO.p008_CustomGameOpt.ZALSALIO_008_002_RetInviteIntoCustomTeam>
{
    public WCGGSSubDealer_008_002_RetInviteIntoCustomTeam()
    { }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p008_CustomGameOpt.ZALSALIO_008_002_RetInviteIntoCustomTeam _msg)
    {
        // The invite result is forwarded the same way, with the code cast to the matching-error
        // enum.
        WCGSingleton<WCGCustomBattleProtocolMgr>.instance.retInviteIntoCustomTeam((EErrWCGPlayerMatchingErr)_msg.getErrorCode());
    }
}

public class WCGGSSubDealer_008_003_RetRejectJoinCustomTeam:WCGSubDealer<ZALSALIO.p008_CustomGameOpt.ZALSALIO_008_003_RetRejectJoinCustomTeam>
{
    public WCGGSSubDealer_008_003_RetRejectJoinCustomTeam()
    { }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p008_CustomGameOpt.ZALSALIO_008_003_RetRejectJoinCustomTeam _msg)
    {
        // The reject-join result is forwarded with the same unchecked cast.
        WCGSingleton<WCGCustomBattleProtocolMgr>.instance.retRejectJoinCustomTeam((EErrWCGPlayerMatchingErr)_msg.getErrorCode());
    }
}

public class WCGGSSubDealer_008_004_RetAcceptJoinCustomTeam:WCGSubDealer<ZALSALIO.p008_CustomGameOpt.ZALSALIO_008_004_RetAcceptJoinCustomTeam>
{
    public WCGGSSubDealer_008_004_RetAcceptJoinCustomTeam()
    {
    }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p008_CustomGameOpt.ZALSALIO_008_004_RetAcceptJoinCustomTeam _msg)
    {
        // The accept-join result is forwarded the same way, and any team-state change is left to
        // the manager.
        WCGSingleton<WCGCustomBattleProtocolMgr>.instance.retAcceptJoinCustomTeam((EErrWCGPlayerMatchingErr)_msg.getErrorCode());
    }
}
