/*
 * Extends WCGActorSkill with idx, the position of the entry in the source text.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class WCGCityActorSkill : WCGActorSkill
{
    public int idx;
    /// <summary>
    /// Parses like readSkillInfoList but without logging. idx is the segment index counted before
    /// skips, so in "1:1;bad;3:2" the second entry gets idx 2, not 1.
    /// </summary>
    public static List<WCGCityActorSkill> readCityActorSkillList(string _str)
    {
        List<WCGCityActorSkill> list = new List<WCGCityActorSkill>();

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
                continue;
            }
            WCGCityActorSkill info = new WCGCityActorSkill();
            info.skillId = long.Parse(tar1[0]);
            info.level = int.Parse(tar1[1]);
            info.idx = i;

            list.Add(info);
        }

        return list;
    }
}
