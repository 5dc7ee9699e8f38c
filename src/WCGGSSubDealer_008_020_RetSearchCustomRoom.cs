/*
 * Handles the reply to a custom-room search. A null message is dropped; otherwise the room list it
 * carries goes to the custom battle room manager singleton.
 */
using ALBasicProtocolPack;
using UnityEngine;

public class WCGGSSubDealer_008_020_RetSearchCustomRoom : WCGSubDealer<ZALSALIO.p008_CustomGameOpt.ZALSALIO_008_020_RetSearchCustomRoom>
{
    public WCGGSSubDealer_008_020_RetSearchCustomRoom()
    {
    }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p008_CustomGameOpt.ZALSALIO_008_020_RetSearchCustomRoom _msg)
    {
        if (_msg == null)
        {
            return;
        }
        WCGSingleton<WCGCustomBattleRoomMgr>.instance.onRetSearchCustomRoom(_msg.getRooms());
    }
}
