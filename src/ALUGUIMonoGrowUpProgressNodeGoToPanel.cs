/*
 * Reference holders for a node "go to" panel shown in a small and a big variant, each with its own
 * root, rect, item parent and template item. sizeInfoList pairs an item count with a width for
 * each variant, so sizing code can look up a width from how many items are shown.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

/// <summary>
/// One row of the width table, serializable for inspector editing.
/// </summary>
[Serializable]
public class WCGGrowUpNodeUnlockItemPanelSizeInfo {
	public int itemNum;
	public float widthForSmall;
	public float widthForBig;
}

public class WCGGGUIMonoGrowUpProgressNodeGoToPanel : _AALBasicUIWndMono {
	public GameObject btnChgToBig = null;

	//small panel相关
	public GameObject goPanelSmall = null;
	public RectTransform transPanelSmall = null;
	public Transform transParentForSmallItem = null;
	public WCGGGUIMonoGrowUpProgressNodeGoToPanelItem tempMonoSmallPanelItem = null;//临时变量

	//big panel相关
	public GameObject goPanelBig = null;
	public RectTransform transPanelBig = null;
	public Transform transParentForBigItem = null;
	public WCGGGUIMonoGrowUpProgressNodeGoToPanelItem tempMonoBigPanelItem = null;//临时变量

	public List<WCGGrowUpNodeUnlockItemPanelSizeInfo> sizeInfoList = null;
}

public class WCGGGUIMonoGrowUpProgressNodeGoToPanelItem : _AALBasicUIWndMono {
	public GameObject btnGoTo = null;
	public Text txtName = null;
	public GameObject goFunc = null;
	public RawImage imgFunc = null;
	public GameObject goUniform = null;
	public WCGGGUIMonoTaskRewardItem monoUniform = null;
}
