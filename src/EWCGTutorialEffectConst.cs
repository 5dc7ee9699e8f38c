/// <summary>
/// Drag window kinds, special tutorial actions and tutorial effect kinds, each starting at NONE 0.
/// </summary>
public enum EWCGTutorialEffectDragWndType
{
    NONE,
    ARM,
    HERO,
    BUILDING,
    HERO_SKILL,
    TEAM_SKILL
}

public enum EWCGTutorialEffectSpecialType
{
    NONE,
    /// <summary>
    /// PAUSE_GAME is 1 and RECOVERY_GAME 2.
    /// </summary>
    PAUSE_GAME,
    RECOVERY_GAME,
    WIN,
    LOSE
}

public enum EWCGTutorialEffectType
{
    /// <summary>
    /// Effect kinds take their numbers from position: the in-battle group runs from MOVE_FOCUS 1 to
    /// BATTLE_TEAM_ADD_CARD 33.
    /// </summary>
    NONE,
    MOVE_FOCUS,
    SWITCH_FOCUS_IMMEDIATELY,
    PLAY_MUSIC,
    SPECIAL,
    BEGIN_DRAG,
    ON_DRAG,
    DRAG_FAILURE,
    DRAG_SUCCESS,
    PUT_ACTOR,
    PUT_HERO,
    PUT_BUILDING,
    PUT_ACTOR_BUILDING,
    PUT_HERO_BUILDING,
    USE_TEAM_SKILL,
    USE_HERO_SKILL,
    LOCK_PLAYER_OPERATION,
    UNLOCK_PLAYER_OPERATION,
    MOVE_FOCUS_TO_HERO,
    PERFORM_OPERATION,
    PERFORM_SHARD_OPERATION,
    PRODUCE_ACTOR,
    MOVE_FOCUS_TO_OPERATION_BAR,
    MOVE_FOCUS_TO_SHARE_OPERATION_BAR,
    SET_TUTORIAL_DONE,
    SWITCH_STAGE_SCENE,
    SWITCH_STAGE_TEAM_SCENE,
    ENTER_PVE_LEVEL,
    USE_CARD,
    ENTER_CUSTOM_READY,
    ENTER_CUSTOM_ROOM,
    ADD_CUSTOM_ROBOT,
    SET_TRIGGER_WITH_ACTOR,
    BATTLE_TEAM_ADD_CARD,
    // Effects of out-of-combat steps.
    BATTLE_DONE_ENTER,
    /// <summary>
    /// The out-of-combat names are in ordinal order, with underscore sorting after letters so
    /// C_BUY_GIFT follows CONFIRM_BUY_GOODS; adding one in sorted place shifts the number of every
    /// later member.
    /// </summary>
    BEGIN_DRAG_SCREEN,
    BEGIN_FIGHT_EQUIT_ARENA,
    CHG_UI_EXPLICIT,
    CLICK_ARMS_UI,
    CLICK_BUILDING_UI,
    CLICK_HERO_UI,
    CONFIRM_BUY_GOODS,
    C_BUY_GIFT,
    C_CUSTOM_ROOM_SELECT_DUNGEON,
    C_D_TASK_GO,
    C_D_TASK_RECEIVE,
    C_GET_ACT_REW,
    C_OPEN_CARD_INFO,
    C_OPEN_CARD_SKILL_TIP,
    C_OPEN_RESTRAIN_ATTACK,
    C_OPEN_SUMMON_BOOK,
    C_RECEIVE_SUMMON_REWARD,
    C_START_SUMMON_BOOK,
    C_USE_R_EFF,
    /// <summary>
    /// DEAG_SCREEN_END is a separate member from DRAG_SCREEN; it sits before it by name, so its
    /// value is 58 and DRAG_SCREEN's is 59.
    /// </summary>
    DEAG_SCREEN_END,
    DRAG_SCREEN,
    ENTER_DUNGEON,
    OPEN_EQUIT_TYPE_DETAIL,
    OPEN_MATCHING,
    OPEN_MATCH_SUCCEED_CASUAL,
    OPEN_SUMMON_GOODS_BUY,
    OPEN_TEAM_MEMBER,
    RELIVE_HERO,
    SCALE_CAMERA,
    SWITCH_SHOP_TAB,
}
