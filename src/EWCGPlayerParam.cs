/// <summary>
/// Values are grouped. Profile params take 0 to 14. Match statistics start at 100 (0x64), so
/// TOTALDOGFALL is 101 and TWO_TO_TWO_WIN is 113. The hex and decimal forms mix, so check for gaps
/// or duplicates when adding a value.
/// </summary>
public enum EWCGPlayerParam
{
    LATEST_SELECTED_RACE,
    RENAME_COUNT,
    ICON,
    LEVEL,
    CARD_UPQUEUE_COUNT,
    LATEST_SELECTED_RACE_1V1,
    LATEST_SELECTED_RACE_3V3,
    HAED,
    CREATE_TIME,
    LAST_LEFT_BAG_TIME,
    TASK_SWITCH_NUM,
    TASK_WEEK_ACTIVE_SCORE,
    WEEK_EXP,
    WEEK_SILVER,
    WEEK_GUILD_EXP,
    /// <summary>
    /// Set explicitly to 100. If it were removed, the statistics would renumber from 5.
    /// </summary>
    TOTALVICTORY = 100,
    TOTALDOGFALL = 0x65,
    TOTALFAIL = 0x66,
    SERIALVICTORY = 0x67,
    SERIALFAIL = 0x68,
    MMRATING = 0x69,
    GRADES = 0x6A,
    STARHONER = 0x6B,
    LEGENDSCORE = 0x6C,
    SEASON = 0x6D,
    /// <summary>
    /// 110 equals 0x6E, the value between SEASON (0x6D) and MAXSTARHONER (0x6F).
    /// </summary>
    MAXGRADES = 110,
    MAXSTARHONER = 0x6F,
    ONE_TO_ONE_WIN = 0x70,
    TWO_TO_TWO_WIN = 0x71,
    MAXGRADESSTARHONER = 0x72
}
