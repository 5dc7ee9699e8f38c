/// <summary>
/// NONE is 0.
/// </summary>
public enum EWCGTutorialNoticeRectType
{
    NONE,
    CARD_RECT,
    CARD_TYPE_RECT,
}
