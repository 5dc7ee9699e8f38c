/// <summary>
/// Position effect kinds, special sub-kinds and position states, each with NONE as 0.
/// </summary>
public enum EWCGPosEffectSpecialType
{
    NONE,
    TELEPORT,
    MOVEMENT,
    RECORD_CACHE_POS
}

public enum EWCGPosEffectType
{
    NONE,
    TRIGGER_EFFECT,
    SUMMON,
    SPECIAL,
    ROUND_MOVE,
    /// <summary>
    /// TELEPORT also appears in EWCGPosEffectSpecialType and EWCGPosState but is 5 here, 1 there
    /// and 3 in the state enum, so values cannot be cast across these enums.
    /// </summary>
    TELEPORT,
    PLAY_SFX,
    TIME_LAND,
}

public enum EWCGPosState
{
    NONE,
    IDLE,
    MOVE,
    TELEPORT,
    PUSH
}
