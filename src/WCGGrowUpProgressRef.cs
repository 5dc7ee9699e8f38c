/*
 * Grow-up progress config. Each WCGGrowUpProgressRefObj is one level, keyed by level and linked to
 * next_level, and it owns a list of nodes plus unlocked function types and their go-to views.
 * getActivityStep finds a node in that list.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
[Serializable]
public class WCGGrowUpNodeRefObj
{
    public long id;
    public long progress_id;
    public string name;
    public string desc;
    public long reward_id;
    public string counter_conditon;
    public string counter_effects;
    public long counter_target_num;
    public WCGTutorialConditionGroupObj complete_condition;
    public EWCGUIViewType go_to;
}
[Serializable]
public class WCGGrowUpProgressRefObj : _IALBasicRefObj
{
    public long level;
    public long next_level;
    public long reward_id;
    public List<WCGGrowUpNodeRefObj> node_list;
    public List<EWCGLockFuncType> unlock_func_list;
    public List<EWCGUIViewType> go_to_for_func_list;
    public List<long> args;
    public long _refId
    {
        get
        {
            return this.level;
        }
    }
    /// <summary>
    /// Despite its name, this looks up a node: it returns the first non-null node whose id equals
    /// _nodeId (widened from int for the compare), or null when the list is null or has no match.
    /// </summary>
    public WCGGrowUpNodeRefObj getActivityStep(int _nodeId)
    {
        if (this.node_list == null)
        {
            return null;
        }
        WCGGrowUpNodeRefObj result = null;
        for (int i = 0; i < this.node_list.Count; i++)
        {
            result = this.node_list[i];
            if (result == null)
            {
                continue;
            }
            if (result.id == _nodeId)
            {
                return result;
            }
        }
        return null;
    }
}
