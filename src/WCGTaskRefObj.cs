/*
 * Serializable task row keyed by id, holding texts, an icon, a reward id, a hide flag, a go-to
 * view, a target number, a completion condition and counter strings.
 */
using System;
using GarvaFen;
using UnityEngine;
[Serializable]
public class WCGTaskRefObj : _IALBasicRefObj
{
    public long id;
    public WCGGSpriteIndex icon;
    public string name;
    public string desc;
    public long reward_id;
    public bool is_hide;
    public EWCGUIViewType go_to;
    public int target_num;
    public WCGTutorialConditionGroupObj complete_condition;
    public string counter_conditon;
    public string counter_effects;
    public long _refId
    {
        get
        {
            return this.id;
        }
    }
}
