/*
 * Plain serializable description of a hero skill: the owning actor and its level, the skill id,
 * target info, use conditions, the initial effect list, cast range limits, the effect area shape
 * and the tracking method.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class WCGHeroSkill
{
	public long					actor_id;//英雄ID
	public int					actor_lvl;//英雄等级
	public long					skill_id;//技能ID
	public string 				tar_info;//目标
	
	public WCGSingleConditionGroupObj		condition_list;//技能使用条件列表
	public List<long>			init_effect;//初始的context列表
	
    public int					cast_range;//最大施法距离
    public int					cast_min_range;//最小施法距离
	public EWCGEffectRangeType	range_type;
	public int					width;
	public int					height;
	public float				angle;
	public EWCGSkillTrackingMethod		tracking_method;//追踪方式
}
