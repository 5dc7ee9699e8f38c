/*
 * Serializable achievement step row holding the step number, texts, icon, reward id, point totals,
 * completion condition, enable flag and progress variable groups.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
[Serializable]
public class WCGAchieveStepRefObj
{
    public long id;
    public int step;
    public string name;
    public string desc;
    public WCGGSpriteIndex icon;
    public List<string> args;
    public long reward_id;
    public int total_point;
    public int cur_point;
    public WCGTutorialConditionGroupObj complete_condition;
    public bool is_enable;
    public WCGPlayerVariableGroupObj process_cur_num;
    public WCGPlayerVariableGroupObj process_max_num;
}
