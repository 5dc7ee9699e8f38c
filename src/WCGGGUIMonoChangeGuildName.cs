/*
 * Holds the guild rename panel's parts, with the same field names and types as the manifesto
 * panel: input, tip text, confirm and close buttons, and a resource item.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoChangeGuildName : _AALBasicUIWndMono
{
    public GameObject btnClose;                            // 关闭按钮
    public InputField inputName;                           // 名字输入
    public GameObject btnComfirm;                          // 确认按钮
    public WCGGGUIMonoCommonBattleResItem monoResItem;     // 资源Item
    public Text txtInputTip;                               // 输入提示
};
