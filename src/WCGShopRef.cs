/*
 * Shop grid config. Each WCGShopGridRefObj, keyed by the integer value of its shop type, holds
 * player-level and guild-level unlock tables built from WCGShopGridUnlockNum entries.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
[Serializable]
public class WCGShopGridUnlockNum
{
    public int min_level;
    public int grid_num;
    /// <summary>
    /// Parses "1:3;10:5" into (min_level 1, grid_num 3) and (min_level 10, grid_num 5). Null or
    /// empty text gives an empty list, and entries without a colon or with bad numbers are skipped
    /// silently.
    /// </summary>
    public static List<WCGShopGridUnlockNum> readList(string _str)
    {
        List<WCGShopGridUnlockNum> list = new List<WCGShopGridUnlockNum>();
        if (string.IsNullOrEmpty(_str))
        {
            return list;
        }
        string[] pairs = _str.Split(new char[]
        {
            ';'
        });
        for (int i = 0; i < pairs.Length; i++)
        {
            string[] fields = pairs[i].Split(new char[]
            {
                ':'
            });
            if (fields.Length < 2)
            {
                continue;
            }
            try
            {
                WCGShopGridUnlockNum item = new WCGShopGridUnlockNum
                {
                    min_level = int.Parse(fields[0]),
                    grid_num = int.Parse(fields[1])
                };
                list.Add(item);
            }
            catch (Exception)
            {
            }
        }
        return list;
    }
}
[Serializable]
public class WCGShopGridRefObj : _IALBasicRefObj
{
    public EWCGShopType shop_type;
    public List<WCGShopGridUnlockNum> unlock_player_lv_grid;
    public List<WCGShopGridUnlockNum> unlock_guild_lv_grid;
    public long _refId
    {
        get
        {
            // The shop type enum doubles as the row key, so there is one row per shop type value.
            return (long)((int)this.shop_type);
        }
    }
}
