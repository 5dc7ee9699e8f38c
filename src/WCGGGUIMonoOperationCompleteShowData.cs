/*
 * Serializable pairing of a completion count with the objects shown at that count.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using LitJson;

using UnityEngine;


/// <summary>
/// 操作执行完了的状态显示数据
/// </summary>
[Serializable]
public class WCGGGUIMonoOperationCompleteShowData
{
	public int compeleteNum;

	public List<GameObject> compeleteShowGoList;
}
