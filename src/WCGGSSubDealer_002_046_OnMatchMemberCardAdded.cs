/*
 * Before the game starts, hands a member's server-picked card (uid plus actor info) to
 * WCGMatchMgr.AddMemberCardByRandomCardsSelect.
 */
using UnityEngine;
using ZALSALIO.p002_MatchOp;
using ALBasicProtocolPack;
using GarvaFen;

/// <summary>
/// 游戏开始前 服务器选牌完成返回
/// </summary>
public class WCGGSSubDealer_002_046_OnMatchMemberCardAdded : WCGSubDealer<ZALSALIO_002_046_OnMatchMemberCardAdded>
{
    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_002_046_OnMatchMemberCardAdded _msg)
    {
        WCGSingleton<WCGMatchMgr>.instance.AddMemberCardByRandomCardsSelect(_msg.getUid(), _msg.getActorInfo());
    }
}
