/// <summary>
/// UI scene kinds and UI stage kinds, each with NONE as 0.
/// </summary>
public enum EWCGUISceneType
{
    NONE,
    /// <summary>
    /// EMPTY is 1, a real scene kind distinct from NONE.
    /// </summary>
    EMPTY,
    BATTLE,
    CUSTOM_BATTLE,
    PVE_BATTLE,
    TEST_BATTLE,
    LOGIN,
    MAIN,
    FRIEND,
    QUALIFYING,
    REPLAY,
    SHOP,
    TEAM,
    TEAM_MEMBER,
    CARD_ATLAS,
    SDK,
    MATCH_CONFIRMED,
    LIVE,
    AUDIENCE,
    BATTLE_RESULT,
    /// <summary>
    /// RANDOM_CARDS_TEAM is 20, the last scene kind.
    /// </summary>
    RANDOM_CARDS_TEAM,
}

public enum EWCGUIStageType
{
    NONE,
    MAIN,
    BATTLE,
    PREPARE,
}
