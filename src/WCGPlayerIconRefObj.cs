/*
 * Links a player icon id to its texture and marks whether it is free.
 */
using System;
using UnityEngine;
using GarvaFen;


/// <summary>
/// 玩家头像参考对象
/// </summary>

[Serializable]
public partial class WCGPlayerIconRefObj : _IALBasicRefObj
{
    public long _refId { get { return id; } }
    public long id;
    public WCGGTextureIndex texIcon;
    public bool is_free;
}
