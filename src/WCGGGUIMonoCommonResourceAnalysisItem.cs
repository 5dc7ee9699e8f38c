/*
 * Resource analysis grid item: a name text and per-resource-type entries, each with a text, a
 * share slider and a flag for showing that slider.
 */
using UnityEngine;
using GarvaFen;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// 资源数据分析项
/// </summary>
public class WCGGGUIMonoCommonResourceAnalysisItem : _TALUGUIMonoGridItem
{
    public Text resourceNameText;
    public List<ResourceAnalysisItemData> resourceDataList;

    public List<MaskableGraphic> grayImgList;
}

[System.Serializable]
public class ResourceAnalysisItemData
{
    public EWCGResouceType type;
    public Text infoText;
    public Slider sld;          // 占比条
    public bool showSlid;
}
