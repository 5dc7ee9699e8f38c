/// <summary>
/// Main scene view modes; DEFAULT is 0 and so the default value.
/// </summary>
public enum EWCGMainSceneViewType
{
    DEFAULT,
    MATCH
}
