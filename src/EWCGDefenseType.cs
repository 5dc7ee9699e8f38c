/// <summary>
/// NONE is 0.
/// </summary>
public enum EWCGDefenseType
{
    NONE,
	NO_ARMOR, // 无甲
	SOFT, // 轻甲
	HEAVY, // 重甲
	WALL, // 城墙
	HERO, // 英雄
}
