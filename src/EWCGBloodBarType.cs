/// <summary>
/// Each group of three goes unit, building, hero, in the order own 1-3, ally 4-6, enemy 7-9. Side
/// group = (value - 1) / 3.
/// </summary>
public enum EWCGBloodBarType
{
    NONE,
    ARM_BLOOD, // 本方单位 玩家控制
    BUILDING_BLOOD, // 本方建筑 玩家控制
    HERO_BLOOD, // 本方英雄
    FRI_ARM_BLOOD, // 盟友单位 玩家控制
    FRI_BUILDING_BLOOD, // 盟友建筑 玩家控制
    FRI_HERO_BLOOD, // 盟友英雄
    ENEMY_ARM_BLOOD, // 敌方单位 玩家控制
    ENEMY_BUILDING_BLOOD, // 敌方建筑 玩家控制
    ENEMY_HERO_BLOOD, // 敌方英雄
}
