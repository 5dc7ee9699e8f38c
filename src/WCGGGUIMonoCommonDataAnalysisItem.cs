/*
 * Actor analysis grid item with a player name, summary entries, show and hide buttons and grayable
 * graphics.
 */
using UnityEngine;
using GarvaFen;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// 兵种数据分析项
/// </summary>
public class WCGGGUIMonoCommonActorAnalysisItem : _TALUGUIMonoGridItem
{
    //玩家名称
    public Text playerNameText;

    //数据
    public List<SumDataItem> itemList;

    public GameObject btnShow;
    public GameObject btnHide;

    public List<MaskableGraphic> grayImgList;
}

[System.Serializable]
public class ActorDataItem
{
    public EWCGActorDataAnalysisType type;
    public Text itemInfo;
    public Slider sld;          // 占比条
    public bool showSlid;
}

/// <summary>
/// Keyed by both actor type and analysis type, so one text matches one pair of the two.
/// </summary>
[System.Serializable]
public class SumDataItem
{
	public EWCGActorType actorType;
	public EWCGActorDataAnalysisType type;
    public Text itemInfo;
}
