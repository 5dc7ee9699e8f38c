/// <summary>
/// Tutorial trigger kinds, NONE 0 through CLOSE_SUMMON_BOOK 4.
/// </summary>
public enum EWCGTutorialTriggerType
{
    NONE,
    RENAME_DONE,
    MOVE_FOCUS_DONE,
    FAIL,
    CLOSE_SUMMON_BOOK,
}
