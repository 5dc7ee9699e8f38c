/*
 * During match confirmation, forwards a player's voice setting change, with its uid and setting,
 * to WCGMatchMgr.OnPlayerVoiceChg.
 */
using UnityEngine;
using ZALSALIO.p002_MatchOp;
using ALBasicProtocolPack;
using GarvaFen;

/// <summary>
/// 确认前其他玩家修改语音状态
/// </summary>
public class WCGGSSubDealer_002_044_OnVocieSettingChgedConfirming : WCGSubDealer<ZALSALIO_002_044_OnVocieSettingChgedConfirming>
{
    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_002_044_OnVocieSettingChgedConfirming _msg)
    {
        WCGSingleton<WCGMatchMgr>.instance.OnPlayerVoiceChg(_msg.getUid(), _msg.getVoiceSetting());
    }
}
