/*
 * Pairs a quality enum with a count and parses lists of these pairs from text; the two weight
 * classes pair a summon id or a dungeon id with an integer weight.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
[Serializable]
public class WCGDonateQualityNum
{
    public EWCGQuality quality;
    public int count;
    /// <summary>
    /// Splits on ';' then ':', reading the first field as an EWCGQuality name or number with case
    /// ignored, and the second field as the count. Entries without a colon, or that fail to parse,
    /// are skipped, so an empty string yields an empty list.
    /// </summary>
    public static List<WCGDonateQualityNum> readList(string _str)
    {
        List<WCGDonateQualityNum> list = new List<WCGDonateQualityNum>();
        string[] entries = _str.Split(new char[]
        {
            ';'
        });
        for (int i = 0; i < entries.Length; i++)
        {
            string[] fields = entries[i].Split(new char[]
            {
                ':'
            });
            if (fields.Length < 2)
            {
                continue;
            }
            try
            {
                list.Add(new WCGDonateQualityNum
                {
                    quality = (EWCGQuality)Enum.Parse(typeof(EWCGQuality), fields[0], true),
                    count = int.Parse(fields[1])
                });
            }
            catch (Exception)
            {
            }
        }
        return list;
    }
}
public class WCGLevelSummonWeight
{
    public long summonId;
    public int weight;
}
public class WCGDungeonWeight
{
    public long dungeonId;
    public int weight;
}
