/// <summary>
/// Camp counters: NONE 0, BE_DEFEAT_TOWER_NUM 1 and BE_DEFEAT_BASE_NUM 2.
/// </summary>
public enum EWCGCampPropertyType
{
    NONE,
    BE_DEFEAT_TOWER_NUM,  // 击破塔数
    BE_DEFEAT_BASE_NUM,  // 击破基地数
}
