/*
 * Skill and buff data holders; WCGAddBuffInfo also parses a ';'-separated list of buff entries
 * from text.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
[Serializable]
public class WCGBuffTriggerTypeAndEffectInfo
{
    public EWCGSkillTriggerType trigger_type;
    public List<long> trigger_effect_list;
    public float trigger_effect_list_chance;
}
[Serializable]
public class WCGAddBuffInfo
{
    public long buf_id;
    public int layer;
    public int time_ms;
    /// <summary>
    /// Each entry has the form buf_id[:time_ms[:layer]]: "101" gives time_ms -1 and layer 1, and
    /// "101:3000:2" gives 3000 and 2. In the text, time_ms comes before layer, although the fields
    /// are declared in the other order.
    /// </summary>
    public static List<WCGAddBuffInfo> readBuffInfoList(string _str)
    {
        List<WCGAddBuffInfo> list = new List<WCGAddBuffInfo>();
        // Blank or whitespace-only input yields an empty list.
        if (_str.Trim().Length <= 0)
        {
            return list;
        }
        string[] parts = _str.Split(new char[]
        {
            ';'
        });
        WCGAddBuffInfo item = null;
        for (int i = 0; i < parts.Length; i++)
        {
            item = new WCGAddBuffInfo();
            string[] fields = parts[i].Split(new char[]
            {
                ':'
            });
            // There is no catch here, so a non-numeric field throws out of the whole parse.
            item.buf_id = long.Parse(fields[0]);
            if (fields.Length > 1)
            {
                item.time_ms = int.Parse(fields[1]);
            }
            else
            {
                item.time_ms = -1;
            }
            if (fields.Length > 2)
            {
                item.layer = int.Parse(fields[2]);
            }
            else
            {
                item.layer = 1;
            }
            list.Add(item);
        }
        return list;
    }
}
