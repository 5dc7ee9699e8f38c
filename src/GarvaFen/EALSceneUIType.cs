namespace GarvaFen
{
    /// <summary>
    /// Scene types of the UI: UNIQUE is the type whose one current scene is the screen.
    /// </summary>
    public enum EALSceneUIType
    {
        NONE,
        UNIQUE,
    }
}
