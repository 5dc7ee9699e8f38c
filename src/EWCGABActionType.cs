/// <summary>
/// Values are implicit, so new actions belong at the end. For example, inserting one before
/// USE_HERO_SKILL would shift USE_HERO_SKILL away from 15.
/// </summary>
public enum EWCGABActionType
{
    NONE,
    CREATE_BUILDING,
    CREATE_BUILDING_LVL,
    CHANGE_PRODUCE_ACTOR,
    CHANGE_PRODUCE_ACTOR_LVL,
    DEPLOY_SOLDIER,
    DEPLOY_SOLDIER_FARTHEST,
    DEPLOY_SOLDIER_ATTACKED,
    DEPLOY_SOLDIER_POSES,
    DEPLOY_HERO,
    DEPLOY_HERO_FARTHEST,
    DEPLOY_HERO_POSES,
    EXEC_OPERATION,
    EXEC_OPERATION_RND,
    EXEC_OPERATION_RND_CS, // 随机选择指定阵营并执行操作
    USE_HERO_SKILL,
    USE_HERO_SKILL_AVAILABLE,
    RELIVE_HERO,
    USE_TEAM_SKILL,       // 开启所有该阵营Actor的CD为0的技能
    USE_TEAM_SKILL_EVENT_POS,       // 使用具有CD为0技能的Actor中最活跃的
    CREATE_HOUSE, // 产生一个屋子
    USE_TEAM_SKILL_COUNT_MAX, // 使用具有CD为0技能的最多的Actor
    PICK_UP_TEAM_SKILL, // casts a usable MAGIC operation of the camp's shared team
}
