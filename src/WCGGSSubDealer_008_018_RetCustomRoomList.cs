/*
 * Delivers the custom battle room list reply to WCGCustomBattleRoomMgr.onRetCustomRoomList.
 */
using UnityEngine;
using ALBasicProtocolPack;
using ZALSALIO.p008_CustomGameOpt;
using System.Collections.Generic;

public class WCGGSSubDealer_008_018_RetCustomRoomList : WCGSubDealer<ZALSALIO_008_018_RetCustomRoomList>
{
    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_008_018_RetCustomRoomList _msg)
    {
        if (_msg == null)
        {
            // A null reply still broadcasts ON_RET_CUSTOM_BATTLE_ROOM_LIST with an empty list, so
            // listeners receive an empty room list instead of no message at all.
            Debug.LogError("ZALSALIO.p008_CustomGameOpt.ZALSALIO_008_018_RetCustomRoomList == null");
            WinMsg.SendMsg(WinMsgType.ON_RET_CUSTOM_BATTLE_ROOM_LIST, new List<WCGCustomBattleRoomInfo>());
            return;
        }

        WCGSingleton<WCGCustomBattleRoomMgr>.instance.onRetCustomRoomList(_msg);
    }
}
