/*
 * Turns the server's answer on whether a surrender is accepted into an AcceptSurrenderPlayerOp
 * command with tick time, group id and the accept flag, in that order.
 */
using UnityEngine;
using ALBasicProtocolPack;

using ZALSALIO.p010_BattleOp;
using OBLANOR;
using Common;
/// <summary>
/// 收到对方是否接受投降返回结果
/// </summary>

public class WCGGSSubDealer_010_032_RetSetSurrenderAccept : WCGSubDealer<ZALSALIO_010_032_RetSetSurrenderAccept>
{
    public WCGGSSubDealer_010_032_RetSetSurrenderAccept()
        : base()
    { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_010_032_RetSetSurrenderAccept _msg)
    {

        AcceptSurrenderPlayerOp.AddCommand(_msg.getOpBattleTickTime(), _msg.getGroupId(), _msg.getIsAccept());
    }
}
