/// <summary>
/// What the non-operating blood window shows: nothing yet, or the actors' blood bars.
/// </summary>
public enum EWCGBloodNoOpView
{
    NONE,
    BLOOD,
}
