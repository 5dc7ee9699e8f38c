/*
 * Handles the matchmaking search-state reply. On success it passes the search type to
 * WCGCheckReadyMgr.retQuertSearchState; on failure it shows a translated error tip.
 */
using UnityEngine;
using ZALSALIO.p002_MatchOp;
using ALBasicProtocolPack;

/// <summary>
/// 匹配搜索状态信息
/// </summary>
public class WCGGSSubDealer_002_080_ReqSearchStateInfo : WCGSubDealer<ZALSALIO_002_080_RetSearchStateInfo>
{
    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_002_080_RetSearchStateInfo _msg)
    {
        if (_msg == null)
        {
            return;
        }

        if (_msg.getErrorCode() != (int)EWCGErrorType.SUCCESS)
        {
            // The key uses the enum name, or the bare number for a code with no named member: an
            // unnamed 999 gives "#*ErrorType_999".
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*ErrorType_" + (EWCGErrorType)_msg.getErrorCode()));
            return;
        }

        WCGSingleton<WCGCheckReadyMgr>.instance.retQuertSearchState(_msg.getSearchType());
    }
}
