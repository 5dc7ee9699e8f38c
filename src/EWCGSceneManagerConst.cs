/// <summary>
/// Qualifying view modes and scene kinds, each with NONE as 0.
/// </summary>
public enum EWCGSceneQualifyingViewType
{
    NONE,
    MATCHING
}

public enum EWCGSceneType
{
    NONE,
    UI_SCENE,
    TD_SCENE
}
