/*
 * Shows a server system notice as a centred tip after translating each parameter and then the
 * content, which is either translated with those parameters or reshaped by chgJson and filled in.
 */
using System.Collections.Generic;
using ALBasicProtocolPack;
using ZALSALIO.p001_BasicOp;

public class WCGGSSubDealer_001_010_RetSystemNotice : WCGSubDealer<ZALSALIO_001_010_RetSystemNotice>
{
	public WCGGSSubDealer_001_010_RetSystemNotice()
	{
	}

	protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_001_010_RetSystemNotice _msg)
	{
        List<string> paramList = _msg.getParam();
        string content = _msg.getContent();
        for (int d = 0; d < paramList.Count; d++)
        {
            // Each entry is replaced in the list returned by getParam, so the later ToArray calls
            // see translated parameters.
            paramList[d] = WCGSingleton<WCGTextTranslate>.instance.getLanguage(paramList[d]);
        }

        // The formatting branch uses string.Format, where {0}, {1} and so on pick parameters by
        // index; a placeholder index at or beyond the parameter count throws FormatException.
        content = WCGSingleton<WCGCharacterDetermineMgr>.instance.needTranslation(content) ? WCGSingleton<WCGTextTranslate>.instance.getLanguage(content, paramList.ToArray()) : string.Format(WCGSingleton<WCGCharacterDetermineMgr>.instance.chgJson(content), paramList.ToArray());
        WCGGGUIWndCenterTips.instance.showTextInfo(content);
	}
}
