/*
 * Serializable data holders for mob placement, mob spawn settings and battle task type keys, with
 * no logic of their own.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
[Serializable]
public class WCGMobInstanceRef
{
    public long mob_instance_id;
    public long mob_refresh_id;
    public int groupId;
    public DLMapPos pos;
    /// <summary>
    /// Starts as an empty list, so an instance built in code has no patrol points rather than a
    /// null list.
    /// </summary>
    public List<DLMapPos> patrolPos = new List<DLMapPos>();
}
[Serializable]
public class WCGMobRef
{
    public long refresh_id;
    public EWCGUnitType unit_type;
    public long mobId;
    public int level;
    public List<long> death_effect_id;
    public List<WCGAddBuffInfo> birth_buf_list;
    public List<long> birth_effect_id;
    public WCGPropertyModifier addition_property;
    public WCGTeamPropertyModifier team_property;
    public int new_ai_id;
    public int new_defence_ai_id;
}
[Serializable]
public class WCGBattleTaskTypeRefObj
{
    public EWCGBattleTaskType task_type;
    public string task_type_key;
    public string task_type_random_key;
}
