/*
 * Describes the guild creation window: a fixed asset path and object name, a name input, icon and
 * national icon images, a resource item, and buttons to replace either icon and to confirm. It
 * also holds two nested selection panels, one for icons and one for national icons.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoGuildCreate : _AALBasicUIWndMono
{
    public static string assetPath { get { return "gui/game_gui.unity3d"; } }
    public static string objName
    {
        get
        {
            return "win_guild_create";
        }
    }
    public InputField inputName;                      // 名字输入
    public RawImage icon;                             // icon
    public Image nationalIcon;                        // 国家icon
    public WCGGGUIMonoCommonBattleResItem monoResItem;// 资源item
    public GameObject btnReplaceIcon;                 // 替换按钮
    public GameObject btnReplaceNational;             // 替换按钮
    public GameObject btnConfirm;                     // 确认按钮
    public WCGGGUIMonoGuildCreateIconList monoGuildIconList; // 选择icon列表
    public WCGGGUIMonoGuildCreateNationalList monoGuildNationalList; // 选择国家icon列表
};
