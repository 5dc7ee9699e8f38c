/*
 * Queues a card exchange as an ExchangeCardPlayerOp command; here the tick time comes before the
 * group id, and both counts after the source and target ids are fixed at 1.
 */
using UnityEngine;
using ALBasicProtocolPack;

using ZALSALIO.p010_BattleOp;
using OBLANOR;
using Common;

public class WCGGSSubDealer_010_028_ExchangeCard : WCGSubDealer<ZALSALIO_010_028_ExchangeCard>
{
    public WCGGSSubDealer_010_028_ExchangeCard()
        : base()
    { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_010_028_ExchangeCard _msg)
    {
        ExchangeCardPlayerOp.AddCommand(_msg.getOpBattleTickTime(), _msg.getGroupId(), _msg.getSrcId(), 1, _msg.getTargetId(), 1);
    }
}
