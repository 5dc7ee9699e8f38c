/*
 * Hands the whole custom room settings update message, unchanged, to the custom battle protocol
 * manager, so reading its fields is left entirely to that manager.
 */
using ALBasicProtocolPack;

public class WCGGSSubDealer_008_045_OnCustomRoomSettingUpdated : WCGSubDealer<ZALSALIO.p008_CustomGameOpt.ZALSALIO_008_045_OnCustomRoomSettingUpdated>
{
    public WCGGSSubDealer_008_045_OnCustomRoomSettingUpdated()
    {
    }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p008_CustomGameOpt.ZALSALIO_008_045_OnCustomRoomSettingUpdated _msg)
    {
        WCGSingleton<WCGCustomBattleProtocolMgr>.instance.onCustomRoomSettingUpdated(_msg);
    }
}
