/*
 * Holds a skill's shared data with one entry per level. Each level carries timing, range,
 * cooldown, stat changes, audio and sfx timelines, active and trigger effect groups, aura settings
 * and interval triggers. Group lookups scan the lists and return the first non-null group with a
 * matching id, or null. getLevelInfo falls back to the first level when none matches. A text
 * parser builds audio timelines in the same "time:id:id;..." form as the sfx timeline.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

[Serializable]
public partial class WCGSkillLevelObj
{
    public long id;
    public int level;
    public string action_name;
    public int action_time;
    public int cast_distance;
    /// <summary>
    /// Skills sharing a cd_group value are grouped for cooldown purposes, and cdTime is the
    /// cooldown length.
    /// </summary>
    public long cd_group;
    public int cdTime;

    public WCGPropertyModifier skill_property;

    public WCGTeamPropertyModifier team_property;

    public List<WCGSkillAudioTimeLine> aduio_time_line_list;
    public List<WCGSkillSfxTimeLine> sfx_time_line_list;

    public List<WCGSkillActiveEffectGroup> active_effect_list_groups;
    public List<WCGSkillTriggerEffectGroup> trigger_effect_list_groups;

    public int aura_interval;
    public List<long> aura_sfx_id;
    public List<WCGAITriggerObj> interval_trigger;

    //不需要显示的内容，仅表现使用
    public bool is_tar_pos;    //是否选择位置施法
    public bool relation_atk_speed;
    public bool cd_rel_atk_speed;
}

partial class WCGSkillLevelObj
{
    #region 方法

    /// <summary>
    /// 以技能的组id得到技能的效果组
    /// </summary>
    /// <param name="_groupId">Group identifier.</param>
    public WCGSkillActiveEffectGroup getActiveEffectGroupByGroupId(int _groupId)
    {
        // A null list means the level has no groups, so null is returned instead of throwing.
        if (null == active_effect_list_groups)
        {
            return null;
        }
        WCGSkillActiveEffectGroup ret = null;
        for (int i = 0; i < active_effect_list_groups.Count; ++i)
        {
            ret = active_effect_list_groups[i];
            // Null entries in the list are skipped, and the first group with the id wins when ids
            // repeat.
            if (null == ret)
            {
                continue;
            }
            if (ret.group_id == _groupId)
            {
                return ret;
            }
        }
        return null;
    }

    public WCGSkillTriggerEffectGroup getTriggerEffectGroupByGroupId(int _groupId)
    {
        // Same search as above, over the trigger groups.
        if (null == trigger_effect_list_groups)
        {
            return null;
        }
        WCGSkillTriggerEffectGroup ret = null;
        for (int i = 0; i < trigger_effect_list_groups.Count; ++i)
        {
            ret = trigger_effect_list_groups[i];
            if (null == ret)
            {
                continue;
            }
            if (ret.group_id == _groupId)
            {
                return ret;
            }
        }
        return null;
    }

    #endregion 方法
}

[Serializable]
public partial class WCGSkillAudioTimeLine
{
    public long timeLine;  //触发时间点 ms
    public List<long> audio_id_list = new List<long>();

    /// <summary>
    /// For example, "0:11;250:12:13" gives time 0 with id 11, and time 250 with ids 12 and 13.
    /// </summary>
    public static List<WCGSkillAudioTimeLine> readSkillAudioTimeLine(string _str)
    {
        List<WCGSkillAudioTimeLine> ret = new List<WCGSkillAudioTimeLine>();
        if (string.IsNullOrEmpty(_str))
        {
            return ret;
        }
        // Because empty parts are kept, "a;;b" yields an empty middle entry. It has fewer than two
        // parts, so it is logged and skipped.
        string[] fromApartArr = _str.Split(';');
        for (int i = 0; i < fromApartArr.Length; ++i)
        {
            string[] splitedItem = fromApartArr[i].Split(':');
            if (splitedItem.Length < 2)
            {
                Debug.LogError("read excel WCGSkillAudioTimeLine info err! : " + _str);
                continue;
            }
            {
                WCGSkillAudioTimeLine timeLineItem = new WCGSkillAudioTimeLine();
                timeLineItem.timeLine = long.Parse(splitedItem[0]);
                for (int j = 1; j < splitedItem.Length; j++)
                {
                    timeLineItem.audio_id_list.Add(long.Parse(splitedItem[j]));
                }
                ret.Add(timeLineItem);
            }
        }
        return ret;
    }
}

/// <summary>
/// 技能参考对象
/// </summary>
[Serializable]
public partial class WCGSkillRefObj : _IALBasicRefObj
{
    public long _refId { get { return id; } }

    //基础性质
    public long id;
    public WCGGSpriteIndex icon;

    public List<WCGSkillLevelObj> skillLevelList;

    public string name;
    public string desc;
    public List<string> desc_args;
    public string condition_desc; //学习技能的条件

    /// <summary>
    /// skillLevelList must hold at least one entry, because index 0 is read before the search. With
    /// levels 1, 2 and 3, asking for 2 returns level 2, and asking for 5 falls back to level 1.
    /// When levels repeat, the first match is returned.
    /// </summary>
    public WCGSkillLevelObj getLevelInfo(int _lv)
    {
        WCGSkillLevelObj ret = skillLevelList[0];
        WCGSkillLevelObj levelObj = null;
        int len = skillLevelList.Count;
        for (int i = 0; i < len; ++i)
        {
            levelObj = skillLevelList[i];
            if (levelObj.level == _lv)
            {
                ret = levelObj;
                break;
            }
        }
        return ret;
    }
}

public class WCGSOSkillRefSet : _TALSOBasicRefSet<WCGSkillRefObj> {
    public static string assetPath { get { return "refdata/game_refdata"; } }
    public static string objName { get { return "skill"; } }

}
