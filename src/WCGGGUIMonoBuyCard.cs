/*
 * Card purchase window: card display, quantity selector, owned-count and title texts, buy buttons
 * for gems and card coins, a resource data list and a reset countdown text.
 */
using UnityEngine;

/// <summary>
/// 卡牌信息窗口
/// </summary>
using System.Collections.Generic;
using UnityEngine.UI;
using GarvaFen;
public class WCGGGUIMonoBuyCard : _AALBasicUIWndMono
{
    public GameObject btnClose;//关闭
    public GameObject btnBkClose;//背景关闭
    public WCGGGUIMonoCardAtlasItem monoCardChip;
    public WCGGGUIMonoCommonSelectNum monoSelectNun;
    public Text txtTitle;//标题
    public Text txtHasNum;//拥有数量
    public GameObject btnBuyUseGem;//使用钻石
    public GameObject btnBuyUseCardCoin;//使用卡币
    public List<WCGGGUIMonoResData> monoResDataList;
    public Text txtLeftResetTime;//刷新剩余时间
    /// <summary>
    /// Static, so the bundle path and object name can be read without an instance of the window.
    /// </summary>
    public static string assetPath
    {
        get
        {
            return @"gui/game_gui";
        }
    }

    public static string objName
    {
        get { return "win_buy_card"; }
    }
}
