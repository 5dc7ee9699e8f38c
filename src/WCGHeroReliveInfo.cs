/*
 * Holds one hero revive rule and parses a '|'-separated list of these rules from text, handing
 * each entry's cost part to WCGActorCost.readCostList.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
[Serializable]
public class WCGHeroReliveInfo
{
    public int actor_v_idx;
    public int v;
    public int hero_relive_time;
    public List<WCGActorCost> hero_relive_cost;
    /// <summary>
    /// Each entry is split on ':' into at most four fields: actor_v_idx, v, revive time, and the
    /// rest as cost text. For example, "2:1:15:x:y" gives the cost text "x:y".
    /// </summary>
    public static List<WCGHeroReliveInfo> readHeroReliveInfoList(string _str)
    {
        // An empty string returns null, not an empty list.
        if (_str.Equals(string.Empty))
        {
            return null;
        }
        List<WCGHeroReliveInfo> list = new List<WCGHeroReliveInfo>();
        string[] entries = _str.Split(new char[]
        {
            '|'
        });
        for (int i = 0; i < entries.Length; i++)
        {
            string[] fields = entries[i].Split(new char[]
            {
                ':'
            }, 4);
            // Entries with fewer than four fields are logged as errors and skipped.
            if (fields.Length < 4)
            {
                Debug.LogError("英雄复活时间需要配置  buff_id:buff层数:复活时长");
            }
            else
            {
                // A parse failure in any field drops only that entry, without logging.
                try
                {
                    WCGHeroReliveInfo item = new WCGHeroReliveInfo
                    {
                        actor_v_idx = int.Parse(fields[0]),
                        v = int.Parse(fields[1]),
                        hero_relive_time = int.Parse(fields[2]),
                        hero_relive_cost = WCGActorCost.readCostList(fields[3])
                    };
                    list.Add(item);
                }
                catch (Exception)
                {
                }
            }
        }
        return list;
    }
}
