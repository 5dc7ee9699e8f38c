using System;
using UnityEngine;
using UnityEngine.UI;

using GarvaFen;

/// <summary>
/// 快捷聊天界面
/// </summary>
public class WCGGGUIMonoQuickChat : _AALBasicUIWndMono
{
    /// <summary>
    /// Grid of quick-chat entries.
    /// </summary>
    public WCGGGUIMonoQucikChatGrid quickChatGridMono;
    /// <summary>
    /// Chat type tabs; each shows only for the room chat types it lists.
    /// </summary>
    public System.Collections.Generic.List<WCGGGUIMonoCommonChatTypeSwitchTabItem> chatTypeTabList;
    /// <summary>
    /// Last chat line, coloured by its chat type.
    /// </summary>
    public WCGColorTextWithChatType chatText;
    public WCGGGUIMonoCommonVoice voice;

    #region 静态函数
    /// <summary>
    /// 资源 文件夹 路径　asset-path
    /// </summary>
    /// <value>The asset path.</value>
    public static string assetPath
    {
        // Prefab folder for quick chat.
        get { return "gui/battle"; }
    }
    /// <summary>
    /// Object 对象 名称　objname
    /// </summary>
    /// <value>The object name.</value>
    public static string objName
    {
        get { return "battle_quickChat"; }
    }
    #endregion
}
