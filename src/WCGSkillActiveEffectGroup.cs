/*
 * Defines weighted random entries for skill effects. Each entry exposes its chance through
 * rndChance, so a random controller can pick among the entries in a group. Active groups and
 * trigger groups each subclass that controller and return null as their default item. A static
 * parser builds timed sfx lists from text.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public partial class WCGSkillActiveEffect : _IWCGRndItem
{
    public List<long> self_sfx_id;
    public List<long> target_sfx_Id;
    public long bullet_id; //子弹ID
    public int active_effect_delay_time;//效果延时
    public List<long> active_effect_list;
    public List<long> active_pos_effect_list;
    public int active_pos_effect_delay_time;
    public int chance; //触发概率

    #region implement interface

    /// <summary>
    /// The chance field doubles as the weight used by the random controller.
    /// </summary>
    public int rndChance
    {
        get
        {
            return chance;
        }
    }

    #endregion implement interface

    public override string ToString()
    {
        // Joins the active effect ids with commas. The list must be non-null for this call to
        // succeed.
        return string.Format("子弹id:{0},延迟时间:{1},效果列表:({2})", bullet_id, active_effect_delay_time, string.Join(",", active_effect_list.ConvertAll(x => x.ToString()).ToArray()));
    }
}

[Serializable]
public partial class WCGSkillSfxTimeLine
{
    public long time_line;  //触发时间点 ms
    public List<long> self_sfx_id_list = new List<long>();

    /// <summary>
    /// Format is "time:id:id;time:id". For example, "100:5:6;300:7" gives time 100 with ids 5 and
    /// 6, and time 300 with id 7. Null or empty input returns an empty list.
    /// </summary>
    public static List<WCGSkillSfxTimeLine> readSkillAudioTimeLine(string _str)
    {
        List<WCGSkillSfxTimeLine> ret = new List<WCGSkillSfxTimeLine>();
        if (string.IsNullOrEmpty(_str))
        {
            return ret;
        }
        string[] fromApartArr = _str.Split(';');
        for (int i = 0; i < fromApartArr.Length; ++i)
        {
            string[] splitedItem = fromApartArr[i].Split(':');
            // Empty parts are not removed, so a trailing ';' yields an empty entry that is logged
            // and skipped. Non-numeric parts make Parse throw.
            if (splitedItem.Length < 2)
            {
                Debug.LogError("read excel WCGSkillActiveSelfSfxTimeLine info err! : " + _str);
                continue;
            }
            {
                WCGSkillSfxTimeLine timeLineItem = new WCGSkillSfxTimeLine();
                timeLineItem.time_line = long.Parse(splitedItem[0]);
                for (int j = 1; j < splitedItem.Length; j++)
                {
                    timeLineItem.self_sfx_id_list.Add(long.Parse(splitedItem[j]));
                }
                ret.Add(timeLineItem);
            }
        }
        return ret;
    }
}

[Serializable]
public partial class WCGSkillActiveEffectGroup : _ATWCGRndController<WCGSkillActiveEffect>
{
    public int group_id;

    public int group_chance;

    /// <summary>
    /// Time at which this group fires, shown by ToString.
    /// </summary>
    public int trigger_time;

    #region implement interface

    //随机配置的空的默认值处理
    public override WCGSkillActiveEffect defaultValue
    {
        get
        {
            return null;
        }
    }

    #endregion implement interface

    public override string ToString()
    {
        return string.Format("效果组:{0},触发时间:{1}", group_id, trigger_time);
    }
}

[Serializable]
public partial class WCGSkillTriggerEffect : _IWCGRndItem
{
    public int trigger_effect_delay_time;
    public List<long> trigger_effect_list;
    public int trigger_pos_effect_delay_time;
    public List<long> trigger_pos_effect_list;

    public int chance; //触发概率

    #region implement interface

    public int rndChance
    {
        get
        {
            return chance;
        }
    }

    #endregion implement interface
}

[Serializable]
public partial class WCGSkillTriggerEffectGroup : _ATWCGRndController<WCGSkillTriggerEffect>
{
    /// <summary>
    /// Trigger groups carry their own trigger type and cooldown group, separate from active groups.
    /// </summary>
    public EWCGSkillTriggerType trigger_type;
    public long cd_group;
    public int cdTime;

    public int group_id;
    public int group_chance;

    #region implement interface

    public override WCGSkillTriggerEffect defaultValue
    {
        get
        {
            return null;
        }
    }

    #endregion implement interface
}
