/*
 * Passes a custom-team member's changed voice setting, keyed by the member's uid, straight to the
 * custom battle protocol manager singleton, which decides how to apply it.
 */
using ALBasicProtocolPack;

public class WCGGSSubDealer_008_044_OnVoiceSettingChgedCustoming : WCGSubDealer<ZALSALIO.p008_CustomGameOpt.ZALSALIO_008_044_OnVoiceSettingChgedCustoming>
{
    public WCGGSSubDealer_008_044_OnVoiceSettingChgedCustoming()
    {
    }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p008_CustomGameOpt.ZALSALIO_008_044_OnVoiceSettingChgedCustoming _msg)
    {
        WCGSingleton<WCGCustomBattleProtocolMgr>.instance.onCustomTeamMemberVoiceChg(_msg.getUid(), _msg.getVoiceSetting());
    }
}
