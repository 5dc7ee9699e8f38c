using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

/// <summary>
/// 可升级的卡牌项
/// </summary>
public class WCGGGUIMonoCanUpCardItem : _TALUGUIMonoGridItem
{
    public GameObject btnSelect;
    public WCGGGUIMonoCommonItem monoItem;
    public Text txtLevel;//卡牌等级
    public Text txtNextLevel;//卡牌下一等级
    /// <summary>
    /// Chip count needed for the next level.
    /// </summary>
    public Text txtChipNum;//升级所需综合碎片数量
    public Text txtCostTime;//提升时间

    public Animation anim;//动画
}
