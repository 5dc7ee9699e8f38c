/*
 * Hero analysis grid item laid out like the actor one: player name, SumDataItem entries, show and
 * hide buttons, and grayable graphics.
 */
using UnityEngine;
using GarvaFen;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// 英雄数据分析项
/// </summary>
public class WCGGGUIMonoCommonHeroAnalysisItem : _TALUGUIMonoGridItem
{
    //玩家名称
    public Text playerNameText;

    //数据
    public List<SumDataItem> itemList;

    public GameObject btnShow;
    public GameObject btnHide;

    public List<MaskableGraphic> grayImgList;
}
