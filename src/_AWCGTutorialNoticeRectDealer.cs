using System;

using UnityEngine;

/// <summary>
/// Base class for tutorial rules that find the screen rectangle to highlight.
/// </summary>
public abstract class _AWCGTutorialNoticeRectDealer {
    public abstract EWCGTutorialNoticeRectType noticeRectType { get;}

    protected _AWCGTutorialNoticeRectDealer() { 
    }

    public abstract bool getRect(out Rect _rect);

    /// <summary>
    /// Parses "TYPE" or "TYPE:value" and splits only at the first colon; for example
    /// "CARD_RECT:1001" gives CARD_RECT and "1001".
    /// </summary>
    public static _AWCGTutorialNoticeRectDealer readRectDealer(string _infoStr) {
        int iIndex = _infoStr.IndexOf(':');
        string pEffectStr = _infoStr;
        string pVariableStr = null;
        // The test is index > 0, so a string that starts with a colon is parsed whole as the type
        // name. Without a colon the value stays null.
        if (iIndex > 0) {
            pEffectStr = _infoStr.Substring(0, iIndex);
            pVariableStr = _infoStr.Substring(iIndex + 1);
        }
        EWCGTutorialNoticeRectType eEffectType = (EWCGTutorialNoticeRectType)Enum.Parse(typeof(EWCGTutorialNoticeRectType), pEffectStr, true);
        return readRectDealer(eEffectType, pVariableStr);
    }

    public static _AWCGTutorialNoticeRectDealer readRectDealer(EWCGTutorialNoticeRectType _rectType, string _infoStr) {
        switch (_rectType) {
            // NONE and any type not listed here give null, meaning there is nothing to highlight.
            case EWCGTutorialNoticeRectType.NONE:
                return null;
            case EWCGTutorialNoticeRectType.CARD_RECT:
                return WCGTutorialNoticeCardRectDealer.readVariable(_infoStr);
            case EWCGTutorialNoticeRectType.CARD_TYPE_RECT:
                return WCGTutorialNoticeCardTypeRectDealer.readVariable(_infoStr);
        }
        return null;
    }
}
