/*
 * Speed-up window for a card being upgraded: property grid, current and next level texts, a
 * countdown text and slider, a resource icon and price, and its RectTransform.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;
/// <summary>
/// 可加速升级窗口：
/// 包括加速升级、清空升级队列、可用卡片暂存升级队列
/// </summary>
public class WCGGGUIMonoCanUpCardSpeedUp : _AALBasicUIWndMono
{
    public WCGGGUIMonoCardPropertyGrid monoPropertyGrid;
    public GameObject speedUpBtn;
    public Text curLevelText;//当前等级
    public Text nextLevelText;//提升后等级
    public Text downTimeText;//倒计时
    public Slider downTimeSlider;//倒计时进度条
    public WCGGGUIMonoCommonItem monoItem;
    public Image resImage;//资源图标
    public Text priceText;//资源价格
    public RectTransform wndRect;
    public GameObject quitBtn;
    
    public static string assetPath
    {
        get
        {
            return @"gui/game_gui";
        }
    }

    /// <summary>
    /// The prefab object is win_card_on_card_up, not a name built from the class name.
    /// </summary>
    public static string objName
    {
        get { return "win_card_on_card_up"; }
    }
}
