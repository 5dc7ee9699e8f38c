/*
 * Handles the pre-match countdown query reply. On success the check-ready manager gets the dungeon
 * id, the player list and the remaining milliseconds; a failed code shows a translated tip
 * instead.
 */
using UnityEngine;
using ZALSALIO.p002_MatchOp;
using ALBasicProtocolPack;

/// <summary>
/// 请求查询比赛开始前倒计时
/// </summary>
public class WCGGSSubDealer_002_081_ReqQueryCheckReadyState : WCGSubDealer<ZALSALIO_002_081_RetQueryCheckReadyState>
{
    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_002_081_RetQueryCheckReadyState _msg)
    {
        if (_msg == null)
        {
            return;
        }

        if (_msg.getErrCode() != (int)EWCGErrorType.SUCCESS)
        {
            // Same key scheme as the search-state handler: the enum name, or the number when the
            // code is unnamed.
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*ErrorType_" + (EWCGErrorType)_msg.getErrCode()));
            return;
        }

		WCGSingleton<WCGCheckReadyMgr>.instance.updataPlayerInfo(_msg.getDungeonId(), _msg.getPlayerList(), _msg.getRemainTimeMs());
    }
}
