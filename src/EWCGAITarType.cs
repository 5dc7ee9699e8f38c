/// <summary>
/// For each search, the entries come in threes: plain, S condition, D condition. They follow the
/// order NEAR_TAR 1, NEAR_ALL 5, SORT_TAR 8, SORT_ALL 11. SPECIAL at 4 breaks the pattern, so the
/// offsets are not uniform.
/// </summary>
public enum EWCGAITarType
{
    NONE,
    NEAR_TAR,     // 距离最近的敌方实体
    NEAR_TAR_S_COND,     // 满足S条件敌方实体
    NEAR_TAR_D_COND,     // 满足D条件敌方实体
    SPECIAL,
    NEAR_ALL,     // 距离最近敌方实体们
    NEAR_ALL_S_COND,     // S条件距离最近敌方实体们
    NEAR_ALL_D_COND,     // D条件距离最近敌方实体们
    SORT_TAR, // 按距离排序最近的敌方实体
    SORT_TAR_S_COND, // 按距离排序S条件最近的敌方实体
    SORT_TAR_D_COND, // 按距离排序D条件最近的敌方实体
    SORT_ALL, // 按距离排序最近的敌方实体们
    SORT_ALL_S_COND, // 按距离排序S条件最近的敌方实体们
	SORT_ALL_D_COND, // 按距离排序D条件最近的敌方实体们
}
