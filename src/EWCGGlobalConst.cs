/// <summary>
/// Enums for hit materials, relations, target-info detail, team member view, unit kinds and user
/// states, all numbered implicitly from 0 in declaration order, so inserting or reordering a member
/// shifts the number of every member after it.
/// </summary>
public enum EWCGHitMaterialType
{
    NONE,
    WOOD_HEAVY,
    METAL_HEAVY,
    STONE_HEAVY,
    BODY_HEAVY,
    METALBLADE_HEAVY,
    WOOD_LIGHT,
    METAL_LIGHT,
    STONE_LIGHT,
    BODY_LIGHT,
    METALBLADE_LIGHT,
    /// <summary>
    /// The light/heavy order flips here: the first five materials run heavy (1 to 5) then light (6
    /// to 10), but BOW and every later material put LIGHT before HEAVY, so BOW_LIGHT is 11 and
    /// CLAW_HEAVY is 16.
    /// </summary>
    BOW_LIGHT,
    BOW_HEAVY,
    MAGIC_LIGHT,
    MAGIC_HEAVY,
    CLAW_LIGHT,
    CLAW_HEAVY
}

public enum EWCGRelationType
{
    NONE,
    SELF,
    ALLY,
    ENEMY,
    FRIEND
}

public enum EWCGTarInfoType
{
    NONE,
    POS,
    INFO,
    ALL_INFO
}

public enum EWCGTeamMemberViewType
{
    TeamMemberViewType_None,
    TeamMemberViewType_Member
}

public enum EWCGUnitType
{
    /// <summary>
    /// NONE is 0, so a default or zeroed EWCGUnitType reads as NONE; RACE_UNIT is 6.
    /// </summary>
    NONE,
    ACTOR,
    BUILDING,
    MAIN_CITY,
    MINE,
    BROKEN_MINE,
    RACE_UNIT
}

public enum EWCGUserState
{
    /// <summary>
    /// IDLE is 0, so a default EWCGUserState is IDLE rather than a distinct none value.
    /// </summary>
    IDLE,
    BATTLE,
    TEAMING,
    SEARCHING,
    CONFIRMING,
    CUSTOM_TEAMING
}
