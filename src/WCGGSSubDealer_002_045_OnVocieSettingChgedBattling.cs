/*
 * Applies another player's voice setting change to the running battle's info, keyed by uid.
 */
using UnityEngine;
using ZALSALIO.p002_MatchOp;
using ALBasicProtocolPack;
using GarvaFen;

/// <summary>
/// 游戏开始后 其他玩家修改语音状态
/// </summary>
public class WCGGSSubDealer_002_045_OnVocieSettingChgedBattling : WCGSubDealer<ZALSALIO_002_045_OnVocieSettingChgedBattling>
{
    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_002_045_OnVocieSettingChgedBattling _msg)
    {
        // Without a battle manager there is no battle info to update, so the message is dropped
        // instead of dereferencing null.
        if (_AWCGGStageBattle.instance.BattleMgr == null)
        {
            return;
        }
        _AWCGGStageBattle.instance.BattleMgr.BattleInfo.PlayerVoiceSettingChg(_msg.getUid(), _msg.getVoiceSetting());
    }
}
