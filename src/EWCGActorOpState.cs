/// <summary>
/// Two operation states; DEFENCE is 0, so it is the default and BATTLE is 1.
/// </summary>
public enum EWCGActorOpState
{
    DEFENCE,
    BATTLE,
}
