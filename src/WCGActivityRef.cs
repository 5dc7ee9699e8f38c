/*
 * Activity config rows plus a parser for cost strings. WCGActivityRefObj is keyed by id and owns a
 * list of WCGActivityStep entries, and getActivityStep and isEnable scan that list in order,
 * skipping null entries. Each step can carry WCGResCostInfo costs, which readCostList builds from
 * semicolon-separated id:count text.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
[Serializable]
public class WCGResCostInfo
{
    public long uniform_item_id;
    public int num;
    /// <summary>
    /// Parses "1001:5;1002:2" into the costs (1001, 5) and (1002, 2); entries are split on ';' then
    /// ':', and only the first two fields are used.
    /// </summary>
    public static List<WCGResCostInfo> readCostList(string _str)
    {
        List<WCGResCostInfo> list = new List<WCGResCostInfo>();
        if (string.IsNullOrEmpty(_str))
        {
            // Null or empty input yields an empty list, never null.
            return list;
        }
        string[] entries = _str.Split(new char[]
        {
            ';'
        });
        for (int i = 0; i < entries.Length; i++)
        {
            string[] fields = entries[i].Split(new char[]
            {
                ':'
            });
            // Entries with no colon, including the empty entry a trailing ';' leaves, are skipped.
            if (fields.Length < 2)
            {
                continue;
            }
            // An entry whose id or count fails to parse is dropped silently, and the remaining
            // entries are still read.
            try
            {
                list.Add(new WCGResCostInfo
                {
                    uniform_item_id = long.Parse(fields[0]),
                    num = int.Parse(fields[1])
                });
            }
            catch (Exception)
            {
            }
        }
        return list;
    }
}
[Serializable]
public class WCGActivityStep
{
    public long id;
    public int step;
    public int can_complete_times;
    public WCGGSpriteIndex icon;
    public string name;
    public string desc;
    public List<string> args;
    public long reward_id;
    public WCGTutorialConditionGroupObj can_join_condition;
    public WCGTutorialConditionGroupObj show_condition;
    public WCGTutorialConditionGroupObj complete_condition;
    /// <summary>
    /// Starts as true for a newly constructed step.
    /// </summary>
    public bool needShowWhenCanNotJoin = true;
    public EWCGUIViewType go_to;
    public List<WCGResCostInfo> res_cost_list;
    public bool is_enable;
    public WCGPlayerVariableGroupObj process_cur_num;
    public WCGPlayerVariableGroupObj process_max_num;
}
[Serializable]
public class WCGActivityRefObj : _IALBasicRefObj
{
    public long id;
    public string name;
    public WCGGTextureIndex icon;
    public bool is_in_activity_wnd;
    public string show_time_start;
    public string show_time_end;
    public string join_time_start;
    public string join_time_end;
    public List<WCGActivityStep> step_list;
    public long _refId
    {
        get
        {
            return this.id;
        }
    }
    /// <summary>
    /// Returns the first step whose step number equals _step, or null when the list is null or has
    /// no match.
    /// </summary>
    public WCGActivityStep getActivityStep(int _step)
    {
        if (this.step_list == null)
        {
            return null;
        }
        WCGActivityStep result = null;
        for (int i = 0; i < this.step_list.Count; i++)
        {
            result = this.step_list[i];
            if (result == null)
            {
                continue;
            }
            if (result.step == _step)
            {
                return result;
            }
        }
        return null;
    }
    /// <summary>
    /// Returns true as soon as any non-null step has is_enable set, and false for a null list, an
    /// empty list, or a list whose steps are all disabled.
    /// </summary>
    public bool isEnable()
    {
        if (this.step_list == null)
        {
            return false;
        }
        WCGActivityStep item = null;
        for (int i = 0; i < this.step_list.Count; i++)
        {
            item = this.step_list[i];
            if (item == null)
            {
                continue;
            }
            if (item.is_enable)
            {
                return true;
            }
        }
        return false;
    }
}
