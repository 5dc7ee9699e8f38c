/*
 * Holds card upgrade tables and a ref set that names where they are stored. Each table row carries
 * its own list of per-level entries with the chip cost, upgrade time and added properties for that
 * level. getLevelRef picks one level out of a table.
 */
using System;
using System.Collections.Generic;

//卡牌升级
[Serializable]
public class WCGCardUpTableRefObj : GarvaFen._IALBasicRefObj
{
    public long id;

    public long _refId {
        get {
            return id;
        }
    }

    public List<WCGCardUpRefObj> levelRefList;

    /// <summary>
    /// A linear scan that returns the first entry whose level equals _level, or null if none
    /// matches. If levels are duplicated, the later entries are never reached.
    /// </summary>
    public WCGCardUpRefObj getLevelRef(int _level){
        for(int i = 0; i < levelRefList.Count; ++i){
            if (levelRefList[i].level == _level){
                return levelRefList[i];
            }
        }
        return null;
    }
}

//卡牌升级 等级信息
[Serializable]
public class WCGCardUpRefObj : GarvaFen._IALBasicRefObj
{
    public long id;

    public long _refId {
        get {
            return id;
        }
    }

    public int level; // 升级等级

    public long chip_num; //升级消耗的碎片数

    public long card_up_time; //升级时间

	public WCGPropertyModifier addition_property;//升级附加的属性
}



public class WCGSOCardUpLevelRefSet : GarvaFen._TALSOBasicRefSet<WCGCardUpTableRefObj>{
    public static string assetPath {
        get {
            return "refdata/game_refdata";
        }
    }

    public static string objName {
        get {
            return "card_up";
        }
    }
}
