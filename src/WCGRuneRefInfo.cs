/*
 * Defines rune rows keyed by id. Each row holds a name, icons, a wake level, a quality and a list
 * of panel property type and value pairs. A ref set names the "rune" table.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Each entry pairs one panel property type with an integer amount. A rune's attributeList holds
/// any number of these.
/// </summary>
public class WCGRuneAttributeInfoObj{
	public EWCGActorPanelPropertyType type; //属性
	public int num;//数值
}

[Serializable]
public class WCGRuneRefObj : GarvaFen._IALBasicRefObj
{
    public long id;

    public long _refId {
        get {
            return id;
        }
    }

	public string name;  //名字
	public WCGGSpriteIndex icon;  //图标
	public WCGGSpriteIndex bgicon; //背景
	public int needlvl;//唤醒等级
	public EWCGQuality quality;//品质
	public List<WCGRuneAttributeInfoObj> attributeList;//附加属性列表
	public string des;//描述
}

public class WCGSORuneRefSet : GarvaFen._TALSOBasicRefSet<WCGRuneRefObj>{
    public static string assetPath {
        get {
            return "refdata/game_refdata";
        }
    }

    public static string objName {
        get {
            return "rune";
        }
    }
}
