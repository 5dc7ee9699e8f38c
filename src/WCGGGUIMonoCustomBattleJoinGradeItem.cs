using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 用于 自定义战斗 加入选项赛段的子项
/// </summary>
public class WCGGGUIMonoCustomBattleJoinGradeItem : GarvaFen._TALUGUIMonoGridItem
{
    /// <summary>
    /// Selecting this item chooses the grade shown in txtContent.
    /// </summary>
    public GameObject btnSelect;
    /// <summary>
    /// 文本
    /// </summary>
    public Text txtContent;
}
