/*
 * Stores the received normal battle records in the record manager before asking the battle record
 * overlay to show them, so the overlay views the newly stored records.
 */
using UnityEngine;
using ALBasicProtocolPack;
using ZALSALIO.p003_NormalOp;

public class WCGGSSubDealer_003_001_RetNormalBattleRecords : WCGSubDealer<ZALSALIO_003_001_RetNormalBattleRecords>
{
    public WCGGSSubDealer_003_001_RetNormalBattleRecords() { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_003_001_RetNormalBattleRecords _msg)
    {
        WCGSingleton<WCGBattleRecordMgr>.instance.record(_msg);
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBattleRecord>.instance.viewBattleRecoard();
    }
}
