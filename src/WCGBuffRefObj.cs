/*
 * Defines one buff, keyed by its id. It holds stat changes at three scopes: single unit, team and
 * camp. It also holds stacking limits, lists of effect ids run when the buff appears, disappears,
 * is removed or is broken, and immunity and behaviour flags. Trigger-driven and interval-driven
 * effect lists each carry a count cap, and there are shield, parry and model or animation change
 * settings. The set class names the table asset.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

/// <summary>
/// buff参考对象
/// </summary>
[Serializable]
public class WCGBuffRefObj : _IALBasicRefObj
{
    public long id;
    public WCGBuffSFXIdInfoObj sfx_id;
    public EWCGBuffType buff_type;
    public bool trigger_switch_actor;
    public bool target_switch_actor;
    /// <summary>
    /// Buffs with the same group id are grouped together, and group_level ranks a buff within its
    /// group.
    /// </summary>
    public long group_id;
    public int group_level;

    ///属性修改
    public WCGPropertyModifier property;
    //团队修改
    public WCGTeamPropertyModifier team_property;
    //阵营修改
    public WCGCampPropertyModifier camp_property;
    /// <summary>
    /// Stacking cap, plus effect ids tied to reaching that cap.
    /// </summary>
    public int max_layers;
    public List<long> max_layers_effect;
    public List<WCGActorSkill> addtion_skill_list;
    public List<long> appear_effect;
    public List<long> disappear_effect;
    public List<long> remove_effect;
    public bool cannot_remove;
    public bool immunity_magic;
    public bool immunity_physic;
    public bool immunity_control;
    public bool ban_heal;       //禁疗
    public bool immunity_chaos; //混乱
    public bool immunity_debuff;//免疫负面
    public bool immunity_buff;  //免疫增益
    public bool ignore_immunity_buff;
    public bool taunt;
    public bool hide_blood;     //隐藏血条
    public bool cannot_select;   //不可被技能选中
    public bool ignore_collide;  //不受阻挡

    /// <summary>
    /// The event-triggered and timed parts are separate: each has its own effect list and its own
    /// cap on how often it fires.
    /// </summary>
    public EWCGSkillTriggerType trigger_type;
    public List<long> trigger_effect_list;
    public int max_trigger_count;
    public int interval_check_time;
    public List<long> interval_effect_list;
    public int max_interval_count;

    public int shield_type;
    public WCGVariableGroupObj shield_variable;

    public int parry_type;
    public int parry_count;
    public List<long> broken_effect_list;
    public int change_team;
    public string anim_trigger;
    public List<string> comp_show_list;
    public List<string> comp_hide_list;
    public WCGModelIndex change_model;
    public bool cannot_crit;
    public bool ignore_minimap_icons;
    public long _refId { get { return id; } }

    /// <summary>
    /// Returns a number, not an entry of the list: the layer is clamped to the count of the ally
    /// sfx id list. With 3 entries, layer 5 gives 3 and layer 2 gives 2.
    /// </summary>
    public long getLayerSfxId(int _layer)
    {
        return Mathf.Min(sfx_id.allySfxIdList.Count, _layer);
    }
}

public class WCGSOBuffRefSet : _TALSOBasicRefSet<WCGBuffRefObj> {
    public static string assetPath { get { return "refdata/game_refdata"; } }
    public static string objName { get { return "buff"; } }

}
