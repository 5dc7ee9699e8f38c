/*
 * Holds the extra experience, silver, actor and item rewards granted for one game event, keyed by
 * that event; the set class gives the table's asset path and object name.
 */
using System;
using GarvaFen;
using UnityEngine;

//奖励参考对象
[Serializable]
public class WCGAddedRewardRefObj : _IALBasicRefObj
{
    /// <summary>
    /// The key is the event enum's integer value widened to long.
    /// </summary>
    public long _refId { get { return (int)(reward_enum); } }
    public EWCGGameEvent reward_enum;

    public int added_exp;      //该事件奖励额外经验
    public int added_silver;   // 额外战旗奖励
    public int added_actor;    //额外武将
    public int added_item;     //额外道具
}

public class WCGSOAddedRewardRefSet : _TALSOBasicRefSet<WCGAddedRewardRefObj> {
    public static string assetPath { get { return "refdata/game_refdata"; } }
    public static string objName { get { return "added_reward"; } }

}
