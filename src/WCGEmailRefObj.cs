/*
 * Describes one mail template, keyed by mail id: its title, body, icon, linked reward id and how
 * long it exists.
 */
using System;
using GarvaFen;
using UnityEngine;

[Serializable]
public class WCGEmailRefObj : _IALBasicRefObj
{
    public long _refId{get{return mail_id;}}

    public long mail_id;
    public string title;
    public string content;
    public WCGGSpriteIndex icon;
    public long reward_id;
    public long exist_time;
}
