/*
 * One military rank entry: the rank level that WCGActorLevel.getMilitaryRank matches on, along
 * with its icon, property modifiers and carried skills.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class WCGMilitaryRank
{
    public long id;
	public int  level;//英雄等级
    public int military_lvl;//军衔等级
    public bool is_show;
    public WCGGSpriteIndex icon;
    public WCGPropertyModifier property_list;
	public List<WCGActorSkill>			skill_info_list;			//-----------------单位携带技能列表
}
