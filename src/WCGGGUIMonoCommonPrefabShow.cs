using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 通用模型显示
/// </summary>
public class WCGGGUIMonoCommonPrefabShow : GarvaFen._AALBasicUIWndMono
{
    /// <summary>
    /// 显示的渲染图资源
    /// </summary>
    public List<SpriteRenderer> srSpriteRendererList;
}
