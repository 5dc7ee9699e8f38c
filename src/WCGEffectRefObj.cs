/*
 * Defines an area effect, keyed by its id. The range shape, anchor position and size choose a
 * region. A sort rule, target count and conditions pick targets from that region, and the listed
 * effect entries are applied to them. The set class names the table asset.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

[Serializable]
public class WCGEffectRefObj : _IALBasicRefObj
{
    public long _refId { get { return id; } }
    public long id;
    public List<long> sfx_id;
    public int relation_type; //技能碰撞层级
    public EWCGEffectRangeType range_type;//范围类型
    public EWCGEffectRangeSelectPos range_pos;
    public int width; //宽
    public int height; //高
    public EWCGSortCondition sort_condition;//选取策略
    public int effect_target_count;//目标数量
    public WCGBothConditionGroupObj condition_info_list;
    public List<WCGEffectSerializeInfo> effect_info_list; //效果列表
    /// <summary>
    /// Flags shaping target choice and outcome: take every target, run without a target, allow
    /// crits and dodges, and count shield amounts.
    /// </summary>
    public bool select_all;
    public bool without_target;
    public bool use_crit;
    public bool use_dodge;
    public bool shield_statistics;
}

public class WCGSOEffectRefSet : _TALSOBasicRefSet<WCGEffectRefObj> {
    public static string assetPath { get { return "refdata/game_refdata"; } }
    public static string objName { get { return "effect"; } }

}
