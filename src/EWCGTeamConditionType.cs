/// <summary>
/// Team boolean checks, team condition kinds and team value kinds, numbered from 0 in declaration
/// order.
/// </summary>
public enum EWCGTeamBoolType
{
    IS_THERE_HERO_TB,
    IS_THERE_HERO_UP,
    IS_CITY_LVL_UP
}

/// <summary>
/// TEAM_P_R is 1 and TEAM_V_R 2 here, unlike 19 and 20 in EWCGSingleConditionType.
/// </summary>
public enum EWCGTeamConditionType
{
    NONE,
    TEAM_P_R,
    TEAM_V_R,
    TEAM_S_R,
    TEAM_S_COMP,
    TEAM_BATTLE_TASK,
}

public enum EWCGTeamValueType
{
    MAIN_CITY_LV,
    POPULATION,
    SURPLUS_POPU,
    POPULATION_PER,
    POPULATION_MAX,
    POPULATION_ENABLE_PER,
    POPULATION_ENABLE_MAX,
    /// <summary>
    /// GOLD 7, SCORE 8, ROUGH 10 and SOUL 11 do not match EWCGResouceType (GOLD 0, SCORE 1, SOUL 2,
    /// ROUGH 3), so casting between them gives the wrong resource.
    /// </summary>
    GOLD,
    SCORE,
    TIME,
    ROUGH,
    SOUL,
    ID,
    NB_BUILDING_LV_1,
    NB_BUILDING_LV_2,
    NB_BUILDING_LV_3,
    CARD_HAVE_COUNT,
    CARD_BATTLE_COUNT,
    PRODUCE_HOUSE_COUNT
}
