/// <summary>
/// Actor change kinds: NONE 0, ADD 1, REMOVE 2 and UPDATE 3.
/// </summary>
public enum EWCGActorChgType
{
    NONE,
    ADD,
	REMOVE,
	UPDATE,
}
