/*
 * Defines one bullet, keyed by its id. It covers speed, width, type and length, the end condition
 * and target-check conditions, and the effect lists fired on hit or at the bullet's position, each
 * with its own delay. A target cap decides whether the bullet ends or fires effects once it is
 * full.
 */
using System;
using System.Collections.Generic;
using GarvaFen;

/// <summary>
/// 子弹参考对象
/// </summary>
[Serializable]
public partial class WCGBulletRefObj : _IALBasicRefObj
{
    public long _refId { get { return id; } }

    public long id;	//标识id
    public List<long> sfx_id; //动画id
    public long hit_sfx_id; //烘托id
    public int speed; //速度
    public int width;   //子弹宽度
    public EWCGBulletType bullet_type;  //子弹类型
    public int bullet_length; //子弹持续时间（直线持续距离landing_time）
    public WCGBothConditionGroupObj end_condition; //剔除条件（自身阵亡，接触目标阵亡）
    /// <summary>
    /// A second condition group checked against targets, separate from the end condition.
    /// </summary>
    public WCGBothConditionGroupObj check_tar_enable_condition;
    public List<long> range_effect_list;//范围技效果
    public int active_effect_delay_time; //效果触发延迟时间（ 技能生效时间（基准：子弹结束效果调用时间））
    public List<long> active_effect_list;//生效效果
    public int active_pos_effect_delay_time; //效果触发延迟时间（ 技能生效时间（基准：子弹结束效果调用时间））
    public List<long> active_pos_effect_list;//在当前子弹的位置释放id技能
    public int max_target_quantity; //目标数量,默认1
    public bool max_hit_end;//目标满后结束
    public bool max_hit_trigger;//目标满后触发效果
}

public class WCGSOBulletRefSet : _TALSOBasicRefSet<WCGBulletRefObj> {
    public static string assetPath { get { return "refdata/game_refdata"; } }
    public static string objName { get { return "bullet"; } }

}
