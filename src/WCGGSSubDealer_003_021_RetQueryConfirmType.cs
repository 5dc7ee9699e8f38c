/*
 * Routes the confirm-type query reply to the matching UI. The three regular match types queue a
 * qualifying prepare window that carries the type. Custom teaming either opens the ready window
 * with voice controls or requests the room info. Any other confirm type, and any error code,
 * leaves the UI untouched.
 */
using UnityEngine;
using ZALSALIO.p003_NormalOp;
using ALBasicProtocolPack;

public class WCGGSSubDealer_003_021_RetQueryConfirmType : WCGSubDealer<ZALSALIO_003_021_RetQueryConfirmType>
{
    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_003_021_RetQueryConfirmType _msg)
    {
        if (_msg.getErrCode() != (int)EWCGErrorType.SUCCESS)
        {
            Debug.Log("---003_021_RetQueryConfirmType--_msg.getErrCode() != 0");
            return;
        }
        
        //#---  0未匹配 1组队待确认 2待确认 3红队 4蓝队 5对战中 6PK赛未领奖 7PK赛未领奖+匹配中 8队伍解散中未领奖 9自定义战队开始 10自定义对战
        EWCGComfirmingStateType _content = (EWCGComfirmingStateType)_msg.getConfirmType();

        if (_content == EWCGComfirmingStateType.NORMAL_MATCH 
            || _content == EWCGComfirmingStateType.EQUATABLE_MATCH
            || _content == EWCGComfirmingStateType.CASUAL_MATCH)
        {
            WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIWndQueuePrepareQualifyingStage(_content));
        }
        else if (_content == EWCGComfirmingStateType.CUSTOM_TEAMING)
        {
            // The ready window is queued only when there is at least one camp entry; an empty list
            // sends a room info query instead.
            if (WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.campList.Count > 0)
            {
                WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIWndQueueCustomBattleReadyNode());
                // The voice bar gets its enable, microphone and speaker flags from
                // WCGCustomBattleVoiceMgr before createCustomBattleTeamSuc runs.
                _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneQuickChat>.instance.refreshVoiceBar(
                    WCGSingleton<WCGCustomBattleVoiceMgr>.instance.isEnableVoice(),
                    WCGSingleton<WCGCustomBattleVoiceMgr>.instance.setMicroOn,
                    WCGSingleton<WCGCustomBattleVoiceMgr>.instance.setSpeakerOn
                    );

                WCGSingleton<WCGCustomBattleVoiceMgr>.instance.createCustomBattleTeamSuc();
            } else
            {
                WCGSingleton<WCGCustomBattleProtocolMgr>.instance.sendQueryRoomInfoMsg();
            }
        }
        
    }
}
