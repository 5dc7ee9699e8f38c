using UnityEngine;
using UnityEngine.UI;
using GarvaFen;
/// <summary>
/// 小地图地图标记选择item
/// </summary>
public class WCGGGUIMonoMapRemarkItem : _AALBasicUIWndMono
{
    /// <summary>
    /// 标记类型
    /// </summary>
    public EWCGMapRemark remarkType;

    /// <summary>
    /// 点击按钮
    /// </summary>
    public GameObject btnSelect;

    /// <summary>
    /// 数据层 对应Tgobj
    /// </summary>
    public Toggle tgeSelect;
}
