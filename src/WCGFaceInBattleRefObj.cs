/*
 * Links a battle face id and race id to an icon texture and face resource paths.
 */
using System;
using GarvaFen;
using UnityEngine;

/// <summary>
/// 战斗头像参考对象
/// </summary>
[Serializable]
public class WCGFaceInBattleRefObj : _IALBasicRefObj
{
    public long _refId { get { return face_id; } }
    public long face_id;
    public long race_id;
	public WCGGTextureIndex icon;
    public WCGBattleFaceResPathInfo face_res;
}
