/// <summary>
/// Team property kinds, team result states, surrender states and team trigger kinds.
/// </summary>
public enum EWCGTeamPropertyType
{
    NONE,
    /// <summary>
    /// POPULATION is 1 here but also 1 in EWCGTeamValueType only by coincidence of position;
    /// POPULATION_MAX is 3 here and 4 there.
    /// </summary>
    POPULATION,
    POPULATION_PER,
    POPULATION_MAX,
    POPULATION_MAX_PER,
    HERO_NUM,
    COLLECT_PER,
    PRODUCE_PER,
    OPERATION_PER,
    RECYCLE_PER,
    TEAMSKILL_TIME_PER,
    TEAMSKILL_COST_PER,
    BATTLE_SPEED,
    ROUGH_COLLECT_PER,
    BUILDING_LV_1,
    BUILDING_LV_2,
    BUILDING_LV_3
}

public enum EWCGTeamState
{
    /// <summary>
    /// PREPARE is 0, so a default EWCGTeamState reads as PREPARE.
    /// </summary>
    PREPARE,
    FIGHTING,
    WIN,
    LOSE,
    DRAW
}

public enum EWCGTeamSurrenderState
{
    /// <summary>
    /// NONE is 0, separating a never-set state from an explicit UNSURRENDER (2).
    /// </summary>
    NONE,
    SURRENDER,
    UNSURRENDER
}

public enum EWCGTeamTriggerType
{
    NONE,
    SUMMON,
    EFFECT_ID
}
