/*
 * Reference record for a team skill within a race: its icon, radius, triggers, cooldown settings,
 * reset cost, text, use count and class.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class WCGTeamSkillRefObj : GarvaFen._IALBasicRefObj
{
	public long				race_id;
	public long				id;
	public WCGGSpriteIndex		skill_icon;
	public int				radius;
	public bool				default_use;//是否为初始技能
	public List<WCGTeamTriggerObj>		trigger_list;
	public int				init_cd;
	public List<int>		cd_list;//CD等级技能参数
	public int				min_cd_ms;
	public List<WCGActorCost>	reset_cost;//刷新消耗
    public string               name;
    public string               desc;
    public List<string>         desc_args;//描述参数
    public int                  use_num;//每关可用次数
    public bool                 is_can_be_replece;//可被替换
    public EWCGTeamSkillClass   skill_class;//技能分类（副本详情按分类分页）
	
	public long	_refId
	{
		get 
		{ 
			// The key joins the decimal digits of id and then race_id, so id 5 in race 2 gives 52.
			return long.Parse(this.id + "" + this.race_id);
		}
	}
};
