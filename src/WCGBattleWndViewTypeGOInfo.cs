using System;
using System.Collections.Generic;
using GarvaFen;
using LitJson;

using UnityEngine;

/// <summary>
/// 战斗数据窗体 显示时，有些对象要隐藏或显示的 窗体
/// </summary>
[Serializable]
public class WCGBattleWndViewTypeGOInfo
{
	/// <summary>
	/// Pairs an EWCGWndType with the objects switched for that view.
	/// </summary>
	public List<GameObject> GoList;
	public EWCGWndType type;
}
