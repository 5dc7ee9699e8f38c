/*
 * Serializable battle task row keyed by task_id, with a next_task id, texts and a show flag.
 */
using System;
using GarvaFen;
using UnityEngine;
[Serializable]
public class WCGBattleTaskRefObj : _IALBasicRefObj
{
    public long task_id;
    public long next_task;
    public string task_info;
    public string name;
    public string desc;
    public bool is_show;
    public long _refId
    {
        get
        {
            return this.task_id;
        }
    }
}
