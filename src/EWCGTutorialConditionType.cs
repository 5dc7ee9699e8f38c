/// <summary>
/// NONE is 0.
/// </summary>
public enum EWCGTutorialConditionType
{
    NONE,
    TUTORIAL_PLAYER_LEVEL,
    TUTORIAL_DONE_TUTORIAL_ID,
    TUTORIAL_STAGE_SCENE
}
