/*
 * When the check-ready scene is open, shows the uids that failed to check ready and then resets
 * its check-ready info. If the scene is not open, the failure is ignored.
 */
using UnityEngine;
using ZALSALIO.p002_MatchOp;
using ALBasicProtocolPack;
using GarvaFen;

/// <summary>
/// 比赛前检查准备失败
/// </summary>
public class WCGGSSubDealer_002_048_OnCheckReadyFailed : WCGSubDealer<ZALSALIO_002_048_OnCheckReadyFailed>
{
    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_002_048_OnCheckReadyFailed _msg)
    {
		if (_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCheckReady>.instance.isEntered)
		{
			// 不准备界面 显示可能已准备的玩家
			_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCheckReady>.instance.showCheckReadyFaild(_msg.getUnCheckedUids());
			_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCheckReady>.instance.tryResetCheckReadyInfo();

		}
    }
}
