/*
 * Pairs a skill id with a skill level and parses lists of these pairs from semicolon-separated
 * "skillId:level" text.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class WCGActorSkill
{
	public long		skillId;    //------技能ID
	public int		level;      //------技能等级

    /// <summary>
    /// Null or empty input gives an empty list. A segment without a colon is logged together with
    /// the whole input and then skipped. A non-numeric id or level throws from Parse and aborts the
    /// whole read. For example, "1001:2;1002:1" gives two entries.
    /// </summary>
    public static List<WCGActorSkill> readSkillInfoList(string _str)
	{
        List<WCGActorSkill> list = new List<WCGActorSkill>();

        if (string.IsNullOrEmpty(_str))
		{
			return list;
		}

        string[] actors = _str.Split(';');

        for (int i = 0; i < actors.Length; i++)
        {
            string[] tar1 = actors[i].Split(':');
            if (tar1.Length < 2)
            {
                Debug.LogError("read excel WCGActorSkill info err! : " + _str);
                continue;
            }
            WCGActorSkill info = new WCGActorSkill();
            info.skillId = long.Parse(tar1[0]);
            info.level = int.Parse(tar1[1]);

            list.Add(info);
        }


		return list;
	}
};
