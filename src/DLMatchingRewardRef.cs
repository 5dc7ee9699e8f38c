/*
 * Serializable matching reward config row keyed by id, holding a list of second/weight pairs and a
 * mail id.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
[Serializable]
public class WCGＭatchingRewardRefObj : _IALBasicRefObj
{
    public long id;
    public List<WCGMatchingRewardWeight> second_to_reward_weight_list;
    public long mail_id;
    public long _refId
    {
        get
        {
            return this.id;
        }
    }
}
public class WCGMatchingRewardWeight
{
    public int second;
    public int weight;
}
