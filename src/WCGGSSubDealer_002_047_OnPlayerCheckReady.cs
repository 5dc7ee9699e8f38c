/*
 * Marks the player with the message's uid as ready in the check-ready manager; each reply updates
 * one player.
 */
using UnityEngine;
using ZALSALIO.p002_MatchOp;
using ALBasicProtocolPack;
using GarvaFen;

/// <summary>
/// 比赛前检查准备响应
/// </summary>
public class WCGGSSubDealer_002_047_OnPlayerCheckReady : WCGSubDealer<ZALSALIO_002_047_OnPlayerCheckReady>
{
    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_002_047_OnPlayerCheckReady _msg)
    {
		WCGSingleton<WCGCheckReadyMgr>.instance.setPlayerReady(_msg.getUid());
    }
}
