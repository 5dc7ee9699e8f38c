/// <summary>
/// Where a notice is shown. NONE is 0.
/// </summary>
public enum EWCGNoticeClientType
{
    NONE,
    CHAT_WIN,
    MARQUEE,
    TIP
}

public enum EWCGNoticeContentType
{
    TEXT,
    IMAGE,
    WORD = TEXT     // the battle window reads a text notice under this name
}
