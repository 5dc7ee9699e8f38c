/// <summary>
/// Actor location values: NONE 0, DEVELOP 1 and HERO 2.
/// </summary>
public enum EWCGActorLocation
{
    NONE,
    DEVELOP,
    HERO,
}
