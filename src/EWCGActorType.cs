/// <summary>
/// Actor kinds: NONE 0, NORMAL 1, HERO 2 and BUILDING 3.
/// </summary>
public enum EWCGActorType
{
    NONE,
    NORMAL,
	HERO,
	BUILDING,
}
