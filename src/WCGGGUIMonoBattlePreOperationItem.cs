using UnityEngine;
using UnityEngine.UI;

using GarvaFen;

/// <summary>
/// 战斗界面操作栏 棋盘 item
/// </summary>
public class WCGGGUIMonoBattlePreOperationItem : _TALUGUIMonoGridItem
{
    /// <summary>
    /// 点击技能用按钮
    /// </summary>
    public GameObject button;

    /// <summary>
    /// 显示技能图片     ------用于动画播放图片替换位置
    /// </summary>
    public Image image;
    /// <summary>
    /// 点击技能用按钮   ------技能cd 百分比
    /// </summary>
    public Image sldImage;

    /// <summary>
    /// 动画对象  
    /// </summary>
    public Animator animator = null;

    /// <summary>
    /// 指示拖拽技能的化的显示物  替换鼠标
    /// </summary>
    public GameObject dragGo;
}
