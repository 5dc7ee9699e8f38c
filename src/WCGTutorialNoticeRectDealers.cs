/*
 * Five tutorial notice rect dealers, each tied to one notice rect type. A static readVariable
 * parses a string into the dealer's single key field, and getRect later asks a window singleton
 * for the rect of the element with that key, passing the window's bool result back. The card and
 * task dealers parse a long, and the left bar and shop dealers parse enum names
 * case-insensitively.
 */
using UnityEngine;


public class WCGTutorialNoticeCardAtlasCardRectDealer : _AWCGTutorialNoticeRectDealer
{
    public override EWCGTutorialNoticeRectType noticeRectType
    {
        get
        {
            return EWCGTutorialNoticeRectType.ATLAS_CARD_RECT;
        }
    }

    public override bool getRect(out Rect _rect)
    {
        // Whatever the atlas window writes to _rect and returns as its bool is handed back
        // unchanged.
        return WCGGGUIWndCardAtlas.instance.getUIRectWithActorID(_m_lCardId, out _rect);
    }

    public static WCGTutorialNoticeCardAtlasCardRectDealer readVariable(string _str)
    {
        WCGTutorialNoticeCardAtlasCardRectDealer rect = new WCGTutorialNoticeCardAtlasCardRectDealer();
        // long.Parse throws on text that is not a whole number in range, such as "12a", and then
        // no dealer is returned.
        rect._m_lCardId = long.Parse(_str);
        return rect;
    }

    private long _m_lCardId;
}


public class WCGTutorialNoticeDailyTaskItemRectDealer : _AWCGTutorialNoticeRectDealer
{
    public override EWCGTutorialNoticeRectType noticeRectType
    {
        get
        {
            return EWCGTutorialNoticeRectType.DAILY_TASK_RECT;
        }
    }

    public override bool getRect(out Rect _rect)
    {
        return WCGGGUIWndDailyTask.instance.getUIRectWithTaskID(_m_lTaskId, out _rect);
    }

    public static WCGTutorialNoticeDailyTaskItemRectDealer readVariable(string _str)
    {
        WCGTutorialNoticeDailyTaskItemRectDealer rect = new WCGTutorialNoticeDailyTaskItemRectDealer();
        // Parsed the same way as the card atlas dealer, so the string must be a plain long.
        rect._m_lTaskId = long.Parse(_str);
        return rect;
    }

    private long _m_lTaskId;
}

public class WCGTutorialNoticeMainLeftBarRectDealer : _AWCGTutorialNoticeRectDealer
{
    public override EWCGTutorialNoticeRectType noticeRectType
    {
        get
        {
            return EWCGTutorialNoticeRectType.MAIN_LEFT_RECT;
        }
    }

    public override bool getRect(out Rect _rect)
    {
        return WCGGGUIWndMainLeftBar.instance.getUIRectWithLockFuncType(_m_eLockFuncType, out _rect);
    }

    public static WCGTutorialNoticeMainLeftBarRectDealer readVariable(string _str)
    {
        WCGTutorialNoticeMainLeftBarRectDealer rect = new WCGTutorialNoticeMainLeftBarRectDealer();
        // Enum.Parse with ignoreCase true accepts names in any letter case and also numeric
        // strings. An unknown name throws ArgumentException.
        rect._m_eLockFuncType = (EWCGLockFuncType)System.Enum.Parse(typeof(EWCGLockFuncType), _str, true);
        return rect;
    }

    private EWCGLockFuncType _m_eLockFuncType;
}

public class WCGTutorialNoticeShopTabRectDealer : _AWCGTutorialNoticeRectDealer
{
    public override EWCGTutorialNoticeRectType noticeRectType
    {
        get
        {
            return EWCGTutorialNoticeRectType.SHOP_TAB_RECT;
        }
    }

    public override bool getRect(out Rect _rect)
    {
        return WCGGGUIWndShop.instance.getUIRectWithShopType(_m_eShopType, out _rect);
    }

    public static WCGTutorialNoticeShopTabRectDealer readVariable(string _str)
    {
        WCGTutorialNoticeShopTabRectDealer rect = new WCGTutorialNoticeShopTabRectDealer();
        // Parsed the same way as the left bar type, ignoring case.
        rect._m_eShopType = (EWCGShopType)System.Enum.Parse(typeof(EWCGShopType), _str, true);
        return rect;
    }

    private EWCGShopType _m_eShopType;
}


public class WCGTutorialNoticeTeamCardRectDealer : _AWCGTutorialNoticeRectDealer
{
    public override EWCGTutorialNoticeRectType noticeRectType
    {
        get
        {
            return EWCGTutorialNoticeRectType.TEAM_CARD_RECT;
        }
    }

    public override bool getRect(out Rect _rect)
    {
        // Uses the team window's actor ID lookup, with the ID taken from the same long parse as
        // the atlas dealer.
        return WCGGGUIWndTeam.instance.getUIRectWithActorID(_m_lCardId, out _rect);
    }

    public static WCGTutorialNoticeTeamCardRectDealer readVariable(string _str)
    {
        WCGTutorialNoticeTeamCardRectDealer rect = new WCGTutorialNoticeTeamCardRectDealer();
        rect._m_lCardId = long.Parse(_str);
        return rect;
    }

    private long _m_lCardId;
}
