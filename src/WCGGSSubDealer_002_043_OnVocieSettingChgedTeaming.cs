/*
 * Forwards another team member's voice setting change, keyed by uid, to the team member protocol
 * singleton while teaming.
 */
using UnityEngine;
using ZALSALIO.p002_MatchOp;
using ALBasicProtocolPack;
using GarvaFen;

/// <summary>
/// 组队响应其他成员语音状态
/// </summary>
public class WCGGSSubDealer_002_043_OnVocieSettingChgedTeaming : WCGSubDealer<ZALSALIO_002_043_OnVocieSettingChgedTeaming>
{
    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_002_043_OnVocieSettingChgedTeaming _msg)
    {
        WCGSingleton<WCGTeamMemberProtocol>.instance.receiveTeamMemberVoiceChg(_msg.getUid(), _msg.getVoiceSetting());
    }
}
