/// <summary>
/// Only NONE and SELF_TRIGGER have explicit values. Everything after counts on from 1, so SET_AI_V
/// is 2 and TEAM_TRIGGER is 23. Inserting a line shifts every later trigger.
/// </summary>
public enum EWCGAITriggerType
{
    NONE=0,
    SELF_TRIGGER=1,     // 自触发 - 直接执行自身行动步骤
    SET_AI_V,     // 设置AI右键变量
    CHG_AI_VALUE, // 改变AI右键变量
    START_TIMER,
    START_OP,
    SPECIAL, // 特殊，AI专属 参考 EWCGAITriggerSpecialType
    SELF_EFFECT, // 触发自身的效果
    PRINT, // 输出日志
    SHOW_NOTICE, // 显示公告
    SHOW_SINGLE_NOTICE,     // 显示单行公告
    ADD_CARD,     // 添加卡牌效果(战斗中)
    ADD_PRODUCE_CARD,     // 动态添加生产卡牌(战斗中)
    SOUND_PLAY,     // 播放背景音乐
    CAMP_WIN, // 阵营获胜
    CAMP_LOSE, // 阵营失败
    TEAM_WIN,
    TEAM_LOSE,
    SHOW_ADD_NOTICE,     // 显示友军公告
    SUM_T_POS,     // 召唤友方阵营的实体
    SUM_T_POINT,     // 召唤友方阵营实体 位置为时间轴的点
    SET_TUTORIAL_DONE, // 设置新手引导完成
    SHOW_TXT_NOTICE, // 显示文字提示
    TEAM_TRIGGER,    // 队伍中每个活着或者死亡的英雄触发操作
    CHG_AB,
    CHG_AB_STATE,
    CHG_ACTOR_V,
    CHG_BATTLE_V,
    CHG_SP_ACTOR_V,
    SET_ACTOR_V,
    SET_BATTLE_V,
    SET_SP_ACTOR_V,
    SHOW_TIP,
}
