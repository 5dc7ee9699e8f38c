/*
 * Handles the server's answer to a start-normal-match request: a non-zero error code shows a
 * one-button message with the raw code, while zero opens the matching view of the match scene.
 */
using ALBasicProtocolPack;
using ZALSALIO.p002_MatchOp;
public class WCGGSSubDealer_002_001_ReqStartNormalMatchResult : WCGSubDealer<ZALSALIO_002_001_ReqStartNormalMatchResult>
{
	public WCGGSSubDealer_002_001_ReqStartNormalMatchResult()
	{
	}

	protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_002_001_ReqStartNormalMatchResult _msg)
	{
        if (_msg.getErrorCode() != 0) // 匹配失败
        {
            WCGPMesMgr.instance.showOneBtnMes("Failed to find your opponent...[" + _msg.getErrorCode() + "]", "Confirm", null);
        }
        else
        {
            // 进入匹配界面,开始匹配....
            if (_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneMatch>.instance.isEntered)
            {
                // With the match scene already entered, the view is switched straight away.
                _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneMatch>.instance.enterView(EWCGSceneQualifyingViewType.MATCHING);
            }
            else
            {
                _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneMatch>.instance.enterScene();
                // The view switch goes into the scene's enter delegate, not straight after
                // enterScene, so it is tied to the scene finishing its entry.
                _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneMatch>.instance.regEnterDelegate(() =>
                {
                    _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneMatch>.instance.enterView(EWCGSceneQualifyingViewType.MATCHING);
                });
            }
        }
	}
}
