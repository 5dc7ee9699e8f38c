/// <summary>
/// Skill tracking methods and skill trigger kinds, each with NONE as 0.
/// </summary>
public enum EWCGSkillTrackingMethod
{
    NONE,
    POSITION,
    DIRECTION
}

public enum EWCGSkillTriggerType
{
    NONE,
    KILL,
    DEATH,
    HEAL,
    BE_HEAL,
    DAMAGE,
    BE_DAMAGE,
    ATK_SUC,
    HIT_SUC,
    BE_HIT_SUC,
    SUMMON_SUC,
    BIRTH,
    SKILL_T,
    /// <summary>
    /// DYING is 13, the last trigger.
    /// </summary>
    DYING
}
