/// <summary>
/// Tutorial condition kinds numbered implicitly from NONE 0; the in-battle group ends with
/// TUTORIAL_STAGE_SCENE 3.
/// </summary>
public enum EWCGTutorialConditionType
{
    NONE,
    TUTORIAL_PLAYER_LEVEL,
    TUTORIAL_DONE_TUTORIAL_ID,
    TUTORIAL_STAGE_SCENE,
    // Conditions of out-of-combat steps.
    ACHIEVE_COUNTER,
    /// <summary>
    /// The out-of-combat members run from ACHIEVE_COUNTER 4 to WIN_TIMES_REACH 21 in ordinal name
    /// order; inserting a new name in sorted place renumbers every member after it.
    /// </summary>
    ACTIVITY_COUNTER,
    ASSIGN_DAY_OF_WEEK,
    BUF_LAYER,
    BUF_TIME,
    CAN_USE_R_EFF,
    CARD_CAN_UPGRADE,
    CARD_NEW_UNLOCK,
    CHANGE_NAME,
    COLLECT_CARD_COUNT,
    C_CAN_GET_ACT_REW,
    EQUITABLE_FREE,
    GIFT_CAN_BUY,
    PLAYER_PARAM,
    P_V_RNG,
    SPECIAL,
    UNLOCK_FUNC,
    WIN_TIMES_REACH,
}
