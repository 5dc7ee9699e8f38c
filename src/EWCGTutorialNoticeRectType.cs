/// <summary>
/// Tutorial notice rectangle kinds, NONE 0 through TEAM_CARD_RECT 7.
/// </summary>
public enum EWCGTutorialNoticeRectType
{
    NONE,
    CARD_RECT,
    CARD_TYPE_RECT,
    ATLAS_CARD_RECT,
    DAILY_TASK_RECT,
    MAIN_LEFT_RECT,
    SHOP_TAB_RECT,
    TEAM_CARD_RECT,
}
