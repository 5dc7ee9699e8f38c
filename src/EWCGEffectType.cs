/// <summary>
/// Values are by position: DMG 1 up to ADD_CARD 54. Several effects come in pairs, a plain form and
/// a _SHARE or _T form, with different numbers. For example, SUMMON is 18 and SUMMON_SHARE is 46.
/// Only add new effects at the end.
/// </summary>
public enum EWCGEffectType
{
    NONE,
    DMG, // 伤害
    DMG_S, // 伤害百分比
    HEAL, // 治疗
    RMV_SP, // 移除命魔
    ADD_SP, // 增加命魔
    SET_HP, // 设置生命值
    SET_SP, // 设置命魔
    ADD_BUF, // 添加Buff
    SET_BUF, // 设置Buff
    SET_G_BUF, // 设置全局Buff
    DEL_BUF, // 删除Buff
    DEL_G_BUF, // 删除全局Buff
    MOVE, // 移动
    INTERRUPT, // 打断 眩晕 无法操作
	ADD_RES, // 添加资源
	DEL_RES, // 减少资源
	SET_CITY_LV, // 设置城市等级
	SUMMON, // 召唤 从技能表中取得
    CHG_ACTOR, // 替换其他英雄操作
    PLAY_SFX, // 播放动画效果
    CHG_MODEL, // 改变模型骨骼包
    COLL_RES, // 立即自动收取费用
    SPECIAL, // 特殊士兵操作效果
    DEL_T_BUF, // 删除目标指定类型BUFF
    TAKE_AREA, // 采集资源点
    RM_BUF, // 删除自己指定名字BUFF
    RM_T_BUF, // 删除目标指定类型BUFF
    DMG_N, // 伤害N次
    DMG_X, // 按条件追加伤害
    SHOW_NOTICE, // 显示运营公告
    FORCE_ACTION, // 强制角色移动到目标点，并停留一段时间
    SHOW_SINGLE_NOTICE, // 显示单行运营公告
    CREATE, // 无限制创建目标实体 指定出生点 目标位置实体
    DO_TRIG, // 目标Actor的触发AI操作 触发器类型
    SET_AI_V, // 设置单位AI变量
    SHOW_MINIMAP_NOTICE, // 添加小地图宣告
    SUMMON_POINT, // 指定点召唤效果
    COLL_RES_SHARE, // 立即自动收取费用  加队友
    EFFECT, // 目标使用一个效果
    SINGLE_MOVE, // 单位在8方向移动一格 - 移动距离 持续时间
    ROUND_MOVE, // 单位在4方向移动一格 - x轴移动距离 z轴移动距离 移动距离 持续时间
    SOUND_PLAY, // 播放语音及背景音乐
    HIT_SOUND_PLAY, // 播放语音及背景音乐(打中目标方)
    CHG_BK_MUSIC, // 改变背景音乐
    ADD_RACE_SKILL,     // 添加阵营技能效果
    SUMMON_SHARE,     // 指定友方目标周围召唤效果
	SUMMON_POINT_SHARE, // 指定范围召唤效果 共享召唤
    CREATE_SHARE, // 创建目标 目标位置 目标种族
    SHOW_TUTORIAL,
    TELEPORT, // 目标瞬移到配置点位置
    RESET_CD, // 重置目标CD时间 包括处理群体CD释放
    POS_EFF, // 直接在位置填效果
    PLAY_POS_SFX, // 在位置播放效果
    ADD_CARD, // 添加卡牌效果(战斗中)
    CLOSE_AUDIO,
    SEND_BULLET,
    ADD_CD,
    PICK_BUF,
    ADD_BUF_S,
    SHAKE_SCREEN,
}
