/*
 * Base for tutorial notice rect dealers, each of which reports one rect type and returns a UI rect
 * for the tutorial mask. readRectDealer turns a configuration string of the form type or
 * type:value into the matching dealer. getUIRect is a shared helper that converts a UI object's
 * position into such a rect.
 */
using System;

using UnityEngine;

public abstract class _AWCGTutorialNoticeRectDealer {
    public abstract EWCGTutorialNoticeRectType noticeRectType { get;}

    protected _AWCGTutorialNoticeRectDealer() { 
    }

    public abstract bool getRect(out Rect _rect);

    /// <summary>
    /// The UI rect of a shown element, as the tutorial mask reads it: centred where it shows on the
    /// screen (in UI coordinates), with its size. False with no element.
    /// </summary>
    public static bool getUIRect(GameObject _go, out Rect _rect) {
        // A missing object, or one without a RectTransform, yields an empty rect and false.
        RectTransform rt = null == _go ? null : _go.transform as RectTransform;
        if (null == rt) {
            _rect = new Rect();
            return false;
        }
        Vector2 center = GarvaFen._AALMonoMain.instance.swapUIVector(RectTransformUtility.WorldToScreenPoint(WCGSingleton<WCGGame>.instance.mainCamera.fullCanvas.worldCamera, rt.position));
        // The rect is centred on the converted point: a centre of (400, 300) with size 200 by 100
        // gives x 300, y 250.
        _rect = new Rect(center.x - rt.rect.width / 2f, center.y - rt.rect.height / 2f, rt.rect.width, rt.rect.height);
        return true;
    }

    public static _AWCGTutorialNoticeRectDealer readRectDealer(string _infoStr) {
        // Splits at the first colon: "CARD_RECT:1001" gives type CARD_RECT and value "1001". With
        // no colon, or a colon as the first character, the whole string is parsed as the type and
        // the value stays null.
        int iIndex = _infoStr.IndexOf(':');
        string pEffectStr = _infoStr;
        string pVariableStr = null;
        if (iIndex > 0) {
            pEffectStr = _infoStr.Substring(0, iIndex);
            pVariableStr = _infoStr.Substring(iIndex + 1);
        }
        // Type names match ignoring case, and an unknown name throws ArgumentException.
        EWCGTutorialNoticeRectType eEffectType = (EWCGTutorialNoticeRectType)Enum.Parse(typeof(EWCGTutorialNoticeRectType), pEffectStr, true);
        return readRectDealer(eEffectType, pVariableStr);
    }

    /// <summary>
    /// NONE and any type not listed here yield null, so callers get no dealer rather than an
    /// exception.
    /// </summary>
    public static _AWCGTutorialNoticeRectDealer readRectDealer(EWCGTutorialNoticeRectType _rectType, string _infoStr) {
        switch (_rectType) {
            case EWCGTutorialNoticeRectType.NONE:
                return null;
            case EWCGTutorialNoticeRectType.CARD_RECT:
                return WCGTutorialNoticeCardRectDealer.readVariable(_infoStr);
            case EWCGTutorialNoticeRectType.CARD_TYPE_RECT:
                return WCGTutorialNoticeCardTypeRectDealer.readVariable(_infoStr);
            case EWCGTutorialNoticeRectType.ATLAS_CARD_RECT:
                return WCGTutorialNoticeCardAtlasCardRectDealer.readVariable(_infoStr);
            case EWCGTutorialNoticeRectType.DAILY_TASK_RECT:
                return WCGTutorialNoticeDailyTaskItemRectDealer.readVariable(_infoStr);
            case EWCGTutorialNoticeRectType.MAIN_LEFT_RECT:
                return WCGTutorialNoticeMainLeftBarRectDealer.readVariable(_infoStr);
            case EWCGTutorialNoticeRectType.SHOP_TAB_RECT:
                return WCGTutorialNoticeShopTabRectDealer.readVariable(_infoStr);
            case EWCGTutorialNoticeRectType.TEAM_CARD_RECT:
                return WCGTutorialNoticeTeamCardRectDealer.readVariable(_infoStr);
        }
        return null;
    }
}
