using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using GarvaFen;

/// <summary>
/// 战斗界面操作栏 棋盘 item
/// </summary>
public class WCGGGUIMonoBattleRecOperationItem : _TALUGUIMonoGridItem
{
    //处于建造队列状态取消生产
    public GameObject cancelButton;
    //不处于建造队列状态时点击可放置建造
    public GameObject ComfirmButton;

    /// <summary>
    /// 显示技能图片     ------显示负数，负数达到上限时灰色
    /// </summary>
    public Image image;
    /// <summary>
    /// 点击技能用按钮   ------负数 百分比
    /// </summary>
    public Image sldImage;

    /// <summary>
    /// 动画对象  
    /// </summary>
    public Animator animator = null;

    /// <summary>
    /// Name and description texts for the build item.
    /// </summary>
    public Text nameText;

    public Text desText;
    /// <summary>
    /// A value of zero means leaving the drag takes no delay.
    /// </summary>
    public float exitTime;//退出拖拽的时间
    public List<GameObject> onOperationingShowList;//当前item拖拽中 需要显示的列表，此列表中的物体会在开始拖拽时显示，在拖拽目标点击后和取消拖拽后隐藏
    public List<GameObject> onNotOperationingShowList;//当前item拖拽中 需要隐藏的列表，此列表中的物体会在拖拽目标点击后和选中其他自身item时隐藏，在选中其他item和取消拖拽后显示
    /// <summary>
    /// Resource cost displays for this item.
    /// </summary>
    public List<WCGGGUIMonoCommonBattleResItem> monoBattleResItemList;
}
