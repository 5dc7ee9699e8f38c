/*
 * Applies a successful voice setting reply to the local player. The speaker flag is set first,
 * then the microphone flag, both read from the returned setting.
 */
using UnityEngine;
using ZALSALIO.p003_NormalOp;
using ALBasicProtocolPack;

/// <summary>
/// 设置玩家语音按钮状态
/// </summary>
public class WCGGSSubDealer_003_019_RetSetVoiceSetting : WCGSubDealer<ZALSALIO_003_019_RetSetVoiceSetting>
{
    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_003_019_RetSetVoiceSetting _msg)
    {
        // On any error code the local flags stay unchanged.
        if (_msg.getErrCode() != (int)EWCGErrorType.SUCCESS)
        {
            return;
        }
        WCGSingleton<WCGPlayerMgr>.instance.setPlayerSpeakerState(_msg.getVoiceSetting().getIsSpeakerOn());
        WCGSingleton<WCGPlayerMgr>.instance.setPlayerMaicroState(_msg.getVoiceSetting().getIsMicroOn());
    }
}
