/*
 * Describes one operation a unit can offer: its icon, the condition groups that decide when it is
 * shown, selectable or producible, its resource cost and cancel refund, its delay, and the trigger
 * lists run on delay, click and cancel. It also carries display text, a sound id and a priority.
 * WCGActorLevel.GetOperation finds an entry by operationId.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class WCGActorOperation
{
	public int							operationId;//----------操作类型

    public WCGGSpriteIndex icon;  //----------图标

	public List<WCGSingleConditionGroupObj> actor_condition_list;//建造条件
    public List<string> actor_condition_des_list;//----------条件的描述
    public WCGSingleConditionGroupObj actor_condition_list_show;
    public WCGTeamConditionGroupObj	share_team_show_condition;                    //-----------------队伍函数组
	/// <summary>
	/// Uses the WCGActorCost entry type, as do cancel_return_list and the unit's produce costs.
	/// </summary>
	public List<WCGActorCost>		cost_condition_list;        //----------------生产条件
    public WCGSingleConditionGroupObj actor_conditon_done_list;//----------选择过程中过滤的条件
	public bool			choose_dis_isshow;                      //-----------------选择过程中，如果不满足条件是否显示
	public bool			cost_dis_isshow;						//-----------------生产过程中，如果不满足条件是否显示

	public int			delay_time;                             //-----------------延迟时间
	public EWCGOperationBattleTagType		op_battle_tag_type;	//-----------------操作的战争标记
	public bool			can_cancel;                             //-----------------是否可以取消
    public List<WCGActorCost>      cancel_return_list;          //----------------取消返还

	public List<WCGAITriggerObj>	delay_trigger_list;			//-----------------延迟触发
	public List<WCGAITriggerObj>	click_trigger_list;			//-----------------点击触发
    public List<WCGAITriggerObj>	cancel_trigger_list;		//-----------------取消触发

	public bool			build_end_notiece;	//完成提示
	public string		operation_introduce;//操作简介
	public bool			recommond_or_not;	//是否推荐
	public string		operation_desc;		//操作描述
	public List<string>	desc_args;			//操作描述的参数
	public bool			science_or_not;		//是否是科技类操作
	public EWCGOperationType	operation_type;	//操作类型
    public string		operation_type_desc;//对类型的具体描述
    public long					local_op_sfx;  //----------操作时播放的音效

	public int 					operation_priority;
	public string				unmet_tip;         //----------不显示时的提示

	public bool                 name_is_show;      //是否显示名字

	public WCGActorOperation()
	{

	}
};
