/// <summary>
/// Notice display targets and notice content kinds, each starting at 0.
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
    IMAGE
}
