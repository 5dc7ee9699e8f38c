/// <summary>
/// DEFEAT, VICTORY and DRAW end the battle. For example, DRAW is 12. Values are by position.
/// </summary>
public enum EWCGEffectSpecialType
{
    NONE,
    CLE_OPER, // 清除目标所有操作
    EVOLVE, // 进化 自己 其它角色起效 暂定为 释放者所在玩家方进化
    DEFEAT, // 击破 基地 该方基地被击破
    VICTORY, // 胜利 该方胜利
    RECYCLE, // 回收 自身
    DIE, // 死亡 自身
    DYING, // 濒死 自身
    IDLE, // 待机 自身
    LOSE_AREA, // 丢失采集区域 自身
    TELEPORT_OWNER, // 移动Owner到Teleport特殊效果配置位置
    RECORD_CACHE_POS, // 记录当前Owner所在节点 到缓存
    DRAW, // 战斗平局
    SHARE_EVOLVE, // 共享进化 自己 其它角色起效 暂定为 释放者所在玩家方进化
    HIDE_TUTORIAL,
}
