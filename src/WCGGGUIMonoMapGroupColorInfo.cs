/*
 * Map group colour entry keyed by groupID, with colour objects and objects shown only for the own
 * side.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using LitJson;

using UnityEngine;

/// <summary>
/// 地图时 阵营的颜色信息
/// </summary>
[Serializable]
public class WCGGGUIMonoMapGroupColorInfo : WCGBaseGroupColorInfo
{
	public List<GameObject> colorGoList;

	public List<GameObject> selfShowGo;
}
