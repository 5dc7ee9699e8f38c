using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Quick chat entry with icon and text.
/// </summary>
public class WCGGGUIMonoCommonQuickChatItem : _TALUGUIMonoGridItem
{
    /// <summary>
    /// 物体对象
    /// </summary>
    public GameObject btnGameObject;
    /// <summary>
    /// 图标
    /// </summary>
    public Image sprite;
    /// <summary>
    /// 聊天框内文
    /// </summary>
    public Text chatText;
}
