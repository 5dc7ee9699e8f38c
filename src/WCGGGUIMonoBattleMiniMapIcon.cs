using UnityEngine;
using UnityEngine.UI;

using GarvaFen;

/// <summary>
/// 小地图上icon点
/// </summary>
public class WCGGGUIMonoBattleMiniMapIcon : _AALBasicUIWndMono
{
    /// <summary>
    /// 小地图控件类型
    /// </summary>
    public EWCGMiniMapIconType iconType;

    /// <summary>
    /// icon图片
    /// </summary>
    public Image iconImage;

    /// <summary>
    /// 英雄头像
    /// </summary>
    public Image heroIcon;

    /// <summary>
    /// 最少缓存个数
    /// </summary>
    public int min_cache_count = 10;
    /// <summary>
    /// 最多缓存个数
    /// </summary>
    public int max_cache_count = 50;
}
