using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;


/// <summary>
/// 战斗结束分析界面公共类
/// </summary>
public abstract class WCGGGUIMonoCommonAnalysisItem : GarvaFen._TALUGUIMonoGridItem
{
    /// <summary>
    /// 标题
    /// </summary>
    public Text analysisItemName;

    /// <summary>
    /// 展开按钮
    /// </summary>
    public GameObject btnShow;

    /// <summary>
    /// 合上按钮
    /// </summary>
    public GameObject btnHide;

    /// <summary>
    /// 图标
    /// </summary>
    public Image analysisItemImage;
    /// <summary>
    /// There is a sprite slot and a texture slot, so the icon can come from either source.
    /// </summary>
    public RawImage analysisItemRawImage;

    /// <summary>
    /// Typed as MaskableGraphic so both Image and Text entries can be greyed together.
    /// </summary>
    public List<MaskableGraphic> grayImgList;

    /// <summary>
    /// 只有自己展示list
    /// </summary>
    public List<GameObject> selfShowList;

    /// <summary>
    /// 是自己阵营显示列表
    /// </summary>
    public List<GameObject> selfCampGoList;

    /// <summary>
    /// 敌对阵营列表
    /// </summary>
    public List<GameObject> enemyCampGoList;

    /// <summary>
    /// 玩家属性显示列表
    /// </summary>
    public List<GameObject> playerShowList;

    /// <summary>
    /// 英雄属性显示列表
    /// </summary>
    public List<GameObject> actorShowList;
}
