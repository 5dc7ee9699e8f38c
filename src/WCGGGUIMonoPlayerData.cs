using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using GarvaFen;

/// <summary>
/// End-of-match row for a single player.
/// </summary>
public class WCGGGUIMonoPlayerData : _TALUGUIMonoGridItem
{
    /// <summary>
    /// 胜利图片
    /// </summary>
    public GameObject victoryPic = null;

    /// <summary>
    /// 投降图片
    /// </summary>
    public GameObject giveUpPic = null;

    /// <summary>
    /// 阵营头像
    /// </summary>
    public WCGGGUIMonoPlayerIcon monoPlayerIcon;


    /// <summary>
    /// 阵营段位
    /// </summary>
    public WCGGGUIMonoGradeIcon monoGradeIcon;


    /// <summary>
    /// 添加好友
    /// </summary>
    public GameObject btnAddFriend;

    /// <summary>
    /// 得分颜色变化图片列表集合    ---当前分数与总分，各自的蒙板
    /// </summary>
    public List<UnityEngine.UI.MaskableGraphic> scoreImgList;

}
