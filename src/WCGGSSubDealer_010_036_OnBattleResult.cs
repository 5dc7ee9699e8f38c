/*
 * Hands the server's battle result message to the battle settlement scene; a null message is
 * ignored, and nothing else is done with it here.
 */
using UnityEngine;
using ALBasicProtocolPack;

using ZALSALIO.p010_BattleOp;
using OBLANOR;
using Common;

public class WCGGSSubDealer_010_036_OnBattleResult : WCGSubDealer<ZALSALIO_010_036_OnBattleResult>
{
    public WCGGSSubDealer_010_036_OnBattleResult()
        : base()
    { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_010_036_OnBattleResult _msg)
    {
        if (_msg == null)
        {
            return;
        }
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBattleSettlement>.instance.onGetBattleResult(_msg);
    }
}
