/*
 * Links an equipment id to its icon texture.
 */
using System;
using GarvaFen;
using UnityEngine;

[Serializable]
public class WCGEquipRefObj : _IALBasicRefObj
{
    public long _refId { get { return id; } }
    public long id;
	public WCGGTextureIndex icon;
}
