/// <summary>
/// No NONE, so the default value 0 is ATTACKED.
/// </summary>
public enum EWCGEventType
{
    ATTACKED, // event 被攻击
    IMPORTANT_ATTACKED, // event 被攻击误导
    MINERAL_OCCUPIED, // event 资源被占领
    VIEW_ENEMY, // event 发现敌人
    ALLY_ATTACKED, // event 友军被攻击
    HERO_KILLED, // event 击杀英雄
    HERO_DEAD, // event 英雄死亡
    HERO_UNLOCKED, // event 英雄解锁活动优先
    HERO_RELIVE, // event 英雄复活 活动优先
    BUILDING_3DOPERATION, // event Data  - data英雄地址， 建造3D位置操作，打开建筑信息界面
    UNIT_PRODUCED, // event 士兵生产
    UNIT_RECYLE, // event 士兵回收
    NORMAL_BEKILL, // 普通小怪死亡
}
