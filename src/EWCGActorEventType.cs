/// <summary>
/// Actor event levels: NONE 0, NORMAL 1 and IMPORTANT 2.
/// </summary>
public enum EWCGActorEventType
{
    NONE,
	NORMAL,
	IMPORTANT,
}
