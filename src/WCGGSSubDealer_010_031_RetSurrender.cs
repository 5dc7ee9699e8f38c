/*
 * Turns the server's surrender result into a SurrenderPlayerOp command with the battle tick time
 * and then the group id.
 */
using UnityEngine;
using ALBasicProtocolPack;

using ZALSALIO.p010_BattleOp;
using OBLANOR;
using Common;
/// <summary>
/// 收到战斗投降操作服务端返回结果
/// </summary>

public class WCGGSSubDealer_010_031_RetSurrender : WCGSubDealer<ZALSALIO_010_031_RetSurrender>
{
    public WCGGSSubDealer_010_031_RetSurrender()
        : base()
    { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_010_031_RetSurrender _msg)
    {
        SurrenderPlayerOp.AddCommand(_msg.getOpBattleTickTime(), _msg.getGroupId());

    }
}
