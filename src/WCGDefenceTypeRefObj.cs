/*
 * Holds the name, description and icon for one defence type, keyed by the enum's integer value.
 */
using System;
using GarvaFen;
using UnityEngine;

/// <summary>
/// 士兵类型参考对象
/// </summary>
[Serializable]
public class WCGDefenceTypeRefObj : _IALBasicRefObj
{
    public long _refId { get { return (int)(defence_type); } }
    public EWCGDefenseType defence_type;

    public string name;
    public string desc;
    public WCGGSpriteIndex icon;
}
