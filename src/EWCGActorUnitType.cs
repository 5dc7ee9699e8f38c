/// <summary>
/// MINERAL is 1 and BUILDING_CORPSE is 14. The numbers count on from the explicit NONE = 0.
/// </summary>
public enum EWCGActorUnitType
{
    NONE = 0,
	MINERAL, // 资源矿
	CORPSE, // 资源矿 尸体
	CITY, // 城市
	MAIN_BUILDING, // 主建筑
	TOWER_BUILDING, // 防御塔式建筑
	STRONGHOLD, // 防御堡垒
	CREEPS, // 野兽
	MINERALBUILDING, //  资源建筑
	HEROBUILDING, // 英雄工坊
    ROUGH_FACTORY, // 粗矿工厂
    HOUSE, // 屋子
    BOW_TOWER, // 弓箭塔
    FRAMER, // 农夫
    BUILDING_CORPSE, // 建筑遗体
    ARMY,
    MAGIC,
    BFLAG,
}
