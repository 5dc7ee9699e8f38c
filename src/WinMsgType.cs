/// <summary>
/// Window message ids. NONE is 0. Add new ids at the end, because the values are implicit.
/// </summary>
public enum WinMsgType
{
    NONE,
    UPDATE,
    /// <summary>
    /// TimerInSecond does not follow the naming style of the other members.
    /// </summary>
    TimerInSecond,
    ON_SELECT_NUM_CHANGE,
    CARD_ATLAS_CHIP_CHG,
    CARD_ATLAS_UNLOCK,
    CARD_ATLAS_STATE_CHANGE,
    POP_UP_ITEM_NOT_ENOUGH,
    GEM_COMMAND_CONSOLE_LOG_CHANGE,
    GET_KEY_DOWN_ENTER,
    ON_FRIEND_ONLINE_CHANGE,
    ON_USER_STATE_CHANGE,
    ON_ADD_FRIEND,
    ON_ADD_APP,
    ON_ADD_RECOMMAND,
    ON_REMOVE_FRIEND,
    ON_REMOVE_APP,
    ON_REMOVE_RECOMMAND,
    ON_FRIEND_NAME_CHANGED,
    ON_FRIEND_ICON_CHANGED,
    ON_GRADES_INFO_UPDATE,
    ON_GET_SEASON_INFO,
    ON_GET_SEASON_RANKING,
    ON_PLAYER_INFO_CHANGE,
    ON_PLAYER_STATE_CHANGE,
    TRIGGER_TUTORIAL,
    SET_TUTORIAL_DONE,
    COMPLETE_ALL_TUTORIAL,
    RESET_ALL_TUTORIAL,
    CONTROL_TUROTIAL_SETP,
    ON_SELECT_NOTICE
}
