using System;
using System.Collections.Generic;

[Serializable]
public class WCGItemRefObj : GarvaFen._IALBasicRefObj
{
    public long id;

    public long _refId {
        get {
            return id;
        }
    }

    public string name;   //道具名字
    public string des;   //道具描述
    public EWCGItemUseType useType;   //使用方式
    public EWCGBagItemType itemType;  // bag tab of the item
    public WCGTutorialConditionGroupObj useCondition;
    public string conditionsNotEnoughDes;
    public List<WCGGoodsPriceInfoObj> costItemList;  // paid on use
    public string costNotEnoughDes;
    public List<WCGGoodsPriceInfoObj> optionUniformList;  // items to choose from on use
    public int optionCount;
    public bool canSell;
    public List<WCGGoodsPriceInfoObj> sellPrice;  // paid to the player on sale
    public bool canUse;
    public List<long> rewardList;   //使用奖励
    public bool canBatchUse;   // a stack may be used several at once
    public long summon_speedupsec;   // seconds one use takes off a summon's wait
}




/// <summary>
/// All reference tables share the "refdata/game_refdata" bundle. "item" picks this table's object
/// within it.
/// </summary>
public class WCGSOItemRefSet : GarvaFen._TALSOBasicRefSet<WCGItemRefObj>{
    public static string assetPath {
        get {
            return "refdata/game_refdata";
        }
    }

    public static string objName {
        get {
            return "item";
        }
    }
}
