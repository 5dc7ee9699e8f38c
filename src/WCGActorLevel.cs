/*
 * Holds the configuration of one unit at one level as serializable fields: stats, costs, timings,
 * linked actors, skills, operations, model and military ranks. The lookups search operation_list,
 * addition_property and militaryRankList linearly and return the first match, giving null or zero
 * when nothing matches. getMilitaryRankDetail combines the property modifiers of every rank into
 * one display string.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class WCGActorLevel
{
	public long											id;//-----------单位ID
	public int											level;//--------单位等级
	
	public WCGPropertyModifier							addition_property;//----属性
    public WCGTeamPropertyModifier						team_property;//-------队伍属性
	
	public int											produce_time;//------------生产时间
	public int											recycle_time;//------------回收时间
    public int											sp_recycle_time;//------------回收时间
	public int											recycle_min_time;
	public int											produce_limit;//-----------生产数量

	public WCGLinkActor									condition_actor;//英雄关联信息
	public WCGLinkActor 								premise_building;//前置条件
    public WCGLinkActor									evolve_actor;
	public List<WCGActorCost>							produce_cost;//---------------------生产消耗
	public List<WCGActorCost>							death_award_enemy;//---------------敌人击杀奖励
	public List<WCGActorCost>							death_award_self;//----------------自己击杀奖励
	public List<WCGCampRes>								death_award_enemy_camp;//----------敌人阵营资源奖励       
	public List<WCGCampRes>								death_award_self_camp;//-----------自己阵营资源奖励
	public int											cost_population;//------------------占用人口

	public int                                          aiId;
    public int                                          defence_ai_id;
    public long											attackSkillId;//--------------攻击技能ID
    public long                                         activeSkillId;//------------------主动技能id
    public long											deathSkillId;//---------------死亡技能ID
	public long 										birth_skill_id;
	public long 										deploy_skill_id;
	public long											recycle_skill_id;
    public List<long>                                   skillIdList;//---------------各种技能ID
	public List<WCGActorSkill>							skill_info_list;			//-----------------单位携带技能列表
	public List<WCGActorOperation>						operation_list;				//-----------------操作列表

    public List<WCGCityActorSkill>						main_city_skill_list_show;  //-----------------建筑需要显示的技能

    public EWCGModelType								model_type;   //----------------模型类型
    public WCGModelIndex								model;   //-------------------------模型
    public int                                         model_scale;//模型缩放
    public List<long>                                  link_effect_list;//---------------连线
    public List<WCGLinkActor>                           linked_actor_list;

	public int							hero_relive_time;
	public List<WCGActorCost>			hero_relive_cost;
	public int							hero_unlock_time;
	public List<WCGActorCost>			hero_unlock_cost;

    public List<WCGMilitaryRank>        militaryRankList;//--------军衔

    public WCGHeroSkill									heroSkill;//-----------------英雄技能
	
	public WCGActorLevel()
	{
		
	}

	/// <summary>
	/// Returns the first operation whose operationId equals _operationId, or null when the list is
	/// unset or has no match.
	/// </summary>
	public WCGActorOperation GetOperation(int _operationId)
	{
		if (null == this.operation_list)
		{
			return null;
		}
		WCGActorOperation operationObj = null;
		for ( int i = 0; i < this.operation_list.Count; i++)
		{
			operationObj = operation_list[i];
			if (operationObj.operationId == _operationId)
			{
				return operationObj;
			}
		}
		return null;
	}

    /// <summary>
    /// Returns the value of the first property entry of the given type. A type absent from the list
    /// yields 0, so a missing property and a zero one look the same. addition_property and its
    /// propertyObjList must be non-null.
    /// </summary>
    public float getPropertyValue(EWCGPropertyType _propertyType)
    {
        for (int i=0;i<this.addition_property.propertyObjList.Count;++i)
        {
            WCGPropertyInfoObj propertyInfo = this.addition_property.propertyObjList[i];

            if (propertyInfo.type == _propertyType)
            {
                return propertyInfo.value;
            }
        }

        return 0;
    }

    /// <summary>
    /// 根据军衔等级获得军衔
    /// </summary>
    /// <returns>The military rank.</returns>
    /// <param name="_lv">Lv.</param>
    public WCGMilitaryRank getMilitaryRank(int _lv)
    {
        // A null list means no ranks are configured, so no rank level can match.
        if (null == militaryRankList) return null;

        WCGMilitaryRank militaryRank = null;

        for (int i=0;i<militaryRankList.Count;++i)
        {
            militaryRank = militaryRankList[i];

            if (militaryRank.military_lvl == _lv)
            {
                return militaryRank;
            }
        }

        return null;
    }

    /// <summary>
    /// Walks the ranks in list order and builds a fresh WCGPropertyContainer from each rank alone,
    /// so every value is per rank rather than cumulative. militaryRankList must be non-null.
    /// </summary>
    public string getMilitaryRankDetail(EWCGPropertyType _propertyType)
    {
        string detailStr=string.Empty;        

        WCGMilitaryRank cur = null;

        WCGPropertyContainer propertyContainer = null;

        for (int i = 0; i < militaryRankList.Count; ++i)
        {
            cur = militaryRankList[i];

            if (null == cur) continue;

            propertyContainer = new WCGPropertyContainer();

            propertyContainer.addModifier(cur.property_list);

            float value = propertyContainer.getValue(_propertyType);

            // Only positive values are shown. For example, ranks giving 5, 0 and 12 for the type
            // produce "+5" and then "/+12", which are wrapped below as "(+5/+12)".
            if(value>0)
            {
                detailStr += i>0?("/" + "+" + value):("+" + value);
            }
        }

        // When no rank gives a positive value the result stays an empty string, without
        // parentheses.
        if (detailStr.Length > 0)
        {
            detailStr = string.Format("({0})", detailStr);
        }

        return detailStr;
    }
}
