using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using GarvaFen;

/// <summary>
/// 小地图 数据
/// </summary>
[System.Serializable]
public class MiniMapNoticeItem
{
    /// <summary>
    /// 小地图绘制事件类型
    /// </summary>
    public EWCGMiniMapNoticeType noticeType;

    /// <summary>
    /// 具体小地图绘制事件
    /// </summary>
    public WCGGGUIMonoBattleMiniMapNotice noticeMono;

    /// <summary>
    /// 是否已经展示
    /// </summary>
    public bool isVisible = false;

    /// <summary>
    /// 最少缓存个数
    /// </summary>
    public int min_cache_count = 5;
    /// <summary>
    /// 最多缓存个数
    /// </summary>
    public int max_cache_count = 20;
}

/// <summary>
/// 小地图上报数据
/// </summary>
[System.Serializable]
public class MiniMapRemarkItem
{
    /// <summary>
    /// 标记类型
    /// </summary>
    public EWCGMapRemark remarkType;

    /// <summary>
    /// 对应mono
    /// </summary>
    public WCGGGUIMonoBattleMiniMapRemark remarkMono;
}

/// <summary>
/// Minimap root; markers, notices, remarks and icons each have their own parent so layering stays
/// separate.
/// </summary>
public class WCGGGUIMonoBattleMiniMap : _AALBasicUIWndMono
{
    /// <summary>
    /// 新建item 存放点
    /// </summary>
    public GameObject parentGo = null;

    /// <summary>
    /// 小地图绘制事件列表
    /// </summary>
    public List<MiniMapNoticeItem> miniMapNoticeList;

    /// <summary>
    /// 小地图主地图对象
    /// </summary>
    public RawImage miniMapRawImage = null;

    /// <summary>
    /// 小地图迷雾地图对象
    /// </summary>
    public RawImage miniMapMask = null;

    /// <summary>
    /// 小地图可视区域
    /// </summary>
    public GameObject visualBoxGo;


    /// <summary>
    /// 小地图提示跳转存放点
    /// </summary>
    public GameObject noticeParentGo = null;

    /// <summary>
    /// 小地图上报点数据等存放点
    /// </summary>
    public GameObject remarkParentGo = null;


    /// <summary>
    /// 小地图上icon
    /// </summary>
    public GameObject iconParent = null;

    /// <summary>
    /// 小地图上icon
    /// </summary>
    public GameObject iconParentForFogView = null;

    /// <summary>
    /// 英雄图标存放点
    /// </summary>
    public GameObject iconHeroParent = null;

    /// <summary>
    /// 建筑图标存放点
    /// </summary>
    public GameObject iconBuildParent = null;

    /// <summary>
    /// 小地图上icon
    /// </summary>
    public List<WCGGGUIMonoBattleMiniMapIcon> iconList;

    /// <summary>
    /// 不同阵营icon--类型色列表
    /// </summary>
    public List<Color> colorList;

    /// <summary>
    /// 跳转区域
    /// </summary>
    public WCGGGUIMonoBattleTriggerTip battleTriggerTip = null;

    /// <summary>
    /// 地图缩放比
    /// </summary>
    public float scale;

    /// <summary>
    /// 小地图上报数据 存放点列表
    /// </summary>
    public List<MiniMapRemarkItem> remarkList;
}
