/*
 * Holds the activity detail window's time text and step grid, plus the serializable
 * WCGActivityStepShow row used in inspector-edited step lists.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using GarvaFen;

public class WCGGGUIMonoActivityItemDetailWnd : _AALBasicUIWndMono
{
	[SerializeField]
	public Text txtActivityTime = null;

	[SerializeField]
	public WCGGGUIMonoActivityStepGrid monoStepGrid = null;
}

[Serializable]
public class WCGActivityStepShow : object
{
	// 当前步骤索引
	public int step = 0;

    // 索引对应步骤下一系列要显示的UI对象
    public List< GameObject > showList = null;
}
