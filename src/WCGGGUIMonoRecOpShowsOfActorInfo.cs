/*
 * Serializable pairing of an actor type with the objects enabled for it.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using LitJson;

using UnityEngine;

/// <summary>
/// 不同阵营 不同回合 步骤显示方式的Info
/// </summary>
[Serializable]
public class WCGGGUIMonoRecOpShowsOfActorInfo
{
	public EWCGActorType actorType;
	public List<GameObject> enableGo;
}
