/// <summary>
/// Single-condition kinds numbered implicitly from NONE 0 to BUF_SPE_TAG 51.
/// </summary>
public enum EWCGSingleConditionType
{
    NONE,
    RANGE,
    AI_V_RNG,
    SK_OK,
    SK_IDX_OK,
    RNG_S_COND,
    RNG_NUM_S_COND,
    RNG_D_COND,
    RNG_NUM_D_COND,
    P_RNG,
    V_RNG,
    BUF_STK,
    BUF_T_STK,
    SPECIAL,
    SPE_TAG_T,
    RACE_ID,
    ACT_TYPE,
    CITY_LV,
    MOVE_TYPE,
    /// <summary>
    /// TEAM_P_R and TEAM_V_R are 19 and 20 here but 1 and 2 in EWCGTeamConditionType, so a cast
    /// between the two enums maps to different members.
    /// </summary>
    TEAM_P_R,
    TEAM_V_R,
    SPE_TAG_F,
    PRE_BUILD_CND,
    SELF_CNT,
    RNG_FT,
    UNIT_TYP_T,
    UNIT_TYP_F,
    ACT_ID,
    /// <summary>
    /// The RALL group (28 to 32) mirrors the RNG condition members with the same suffixes but has
    /// its own numbers.
    /// </summary>
    RALL,
    RALL_S_COND,
    RALL_NUM_S_COND,
    RALL_D_COND,
    RALL_NUM_D_COND,
    BUF_MAX,
    BUF_T_MAX,
    V_RNG_S,
    AREA_RELATION,
    ARMOR_TYPE,
    S_COMP,
    TEAM_COND,
    SPE_TEAM_COND,
    OWNER_S_COND,
    ACT_SID,
    ACTOR_OPERATION_FEASIBILITY,
    RANGE_O,
    RNG_S_O_COND,
    RNG_NUM_S_O_COND,
    RNG_D_O_COND,
    RNG_NUM_D_O_COND,
    S_RNG,
    DNG_SPE_TAG,
    BUF_SPE_TAG,
}
