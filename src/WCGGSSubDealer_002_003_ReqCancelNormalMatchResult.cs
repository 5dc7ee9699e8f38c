/*
 * Handles the reply to cancelling a normal match: success closes whichever of the match and lineup
 * scenes are open, failure shows a translated one-button message.
 */
using ALBasicProtocolPack;
using ZALSALIO.p002_MatchOp;

public class WCGGSSubDealer_002_003_ReqCancelNormalMatchResult : WCGSubDealer<ZALSALIO_002_003_ReqCancelNormalMatchResult>
{
	public WCGGSSubDealer_002_003_ReqCancelNormalMatchResult()
	{
	}

	protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_002_003_ReqCancelNormalMatchResult _msg)
	{
		if (_msg.getErrorCode() != 0)
		{
			// 取消匹配失败，提示取消失败的理由
            if (_msg.getErrorCode() == 3)
            {
                // Error code 3 selects the group_time_out text; any other non-zero code uses
                // group_abnormal.
                WCGPMesMgr.instance.showOneBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*group_time_out"),
                "Confirm", null);
            }
            else
            {
                // The code, cast to EErrWCGPlayerMatchingErr, is passed as a parameter of the
                // translated text.
                WCGPMesMgr.instance.showOneBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*group_abnormal", ((EErrWCGPlayerMatchingErr)_msg.getErrorCode())),
                    "Confirm", null);
            }
		}
		else
		{
			// 没有错误，正常关闭匹配界面
            if (_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneMatch>.instance.isEntered) _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneMatch>.instance.quitScene();
            // Each scene is quit only when entered, so a successful cancel with neither open
            // changes nothing.
            if (_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLineupInfo>.instance.isEntered) _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLineupInfo>.instance.quitScene();
		}
	}
}
