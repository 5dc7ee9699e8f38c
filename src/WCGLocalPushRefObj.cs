/*
 * Serializable local push notification row with texts, an hour/minute/second time, a repeat flag
 * and repeatTime, keyed by its int id widened to long.
 */
using System;
using GarvaFen;
using UnityEngine;
[Serializable]
public class WCGLocalPushRefObj : _IALBasicRefObj
{
    public int id;
    public bool isPush;
    public string title;
    public string content;
    public int hour;
    public int minute;
    public int second;
    public bool isRepeat;
    public long repeatTime;
    public long _refId
    {
        get
        {
            return (long)this.id;
        }
    }
}
