using System;
using System.Collections.Generic;

/// <summary>
/// A group of table rows of which one is drawn at random in battle: the rows of chanceList are
/// drawn by their rndChance out of 10000; when none is drawn, a row of noChanceList (rows without a
/// chance of their own) is taken with equal odds, and with none there, defaultValue. The draw uses
/// the battle's shared random sequence, so it must run on the logic tick.
/// </summary>
[Serializable]
public abstract class _ATWCGRndController<T> where T : _IWCGRndItem
{
    public const int RND_TOTAL = 10000;

    public List<T> chanceList = new List<T>();
    public List<T> noChanceList = new List<T>();

    public abstract T defaultValue { get; }

    public T getRndItem(WCGBattleMgr _mgr, long _timeline)
    {
        if (chanceList.Count > 0)
        {
            int rnd = _mgr.Random(RND_TOTAL, _timeline);
            int total = 0;
            for (int i = 0; i < chanceList.Count; i++)
            {
                total += chanceList[i].rndChance;
                if (rnd < total)
                {
                    return chanceList[i];
                }
            }
        }

        if (noChanceList.Count > 0)
        {
            return noChanceList[_mgr.Random(noChanceList.Count, _timeline)];
        }

        return defaultValue;
    }
}
