/*
 * Server goods config and its item list parser. WCGServerGoodsRefObj, keyed by server_goods_id,
 * holds a reward list of WCGCommonItemData plus price, display and state fields. getItemDataList
 * turns ';'-separated text into such a list by calling read on each part.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
[Serializable]
public class WCGCommonItemData
{
    public long uniform_id;
    public int num;
    /// <summary>
    /// For "2001:5;2002:1" this returns two items. Null or empty input returns null, empty parts
    /// such as the one after a trailing ';' are skipped, and parts that read rejects are left out.
    /// </summary>
    public static List<WCGCommonItemData> getItemDataList(string _str)
    {
        if (string.IsNullOrEmpty(_str))
        {
            return null;
        }
        WCGCommonItemData itemData = null;
        string[] parts = _str.Split(new char[]
        {
            ';'
        });
        List<WCGCommonItemData> list = new List<WCGCommonItemData>();
        for (int i = 0; i < parts.Length; i++)
        {
            if (string.IsNullOrEmpty(parts[i]))
            {
                continue;
            }
            itemData = WCGCommonItemData.read(parts[i]);
            if (itemData != null)
            {
                list.Add(itemData);
            }
        }
        return list;
    }
    /// <summary>
    /// Reads one "id:count" pair; any other number of fields is logged and gives null, as does
    /// empty input. The numbers are parsed without a catch, so non-numeric text throws to the
    /// caller.
    /// </summary>
    public static WCGCommonItemData read(string _str)
    {
        WCGCommonItemData itemData = new WCGCommonItemData();
        if (!string.IsNullOrEmpty(_str))
        {
            string[] fields = _str.Split(new char[]
            {
                ':'
            });
            if (fields.Length == 2)
            {
                itemData.uniform_id = long.Parse(fields[0]);
                itemData.num = int.Parse(fields[1]);
                return itemData;
            }
            Debug.LogError("数据解析失败， " + _str);
            return null;
        }
        return null;
    }
}
[Serializable]
public class WCGServerGoodsRefObj : _IALBasicRefObj
{
    public long server_goods_id;
    public long game_goods_id;
    public List<WCGCommonItemData> reward_list;
    public string show_price;
    public string recharge_price;
    public string recharge_price_percent;
    public int gem_count;
    public WCGGTextureIndex icon;
    public string goods_name;
    public string goods_desc;
    public int goods_style_id;
    public int shop_tag_style_id;
    public EWCGGoodsStateType goods_state_type;
    public long _refId
    {
        get
        {
            return this.server_goods_id;
        }
    }
}
