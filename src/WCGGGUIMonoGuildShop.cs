/*
 * Describes the guild shop window: a fixed asset path and object name, a countdown label, the
 * goods grid and resource views.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoGuildShop : _AALBasicUIWndMono
{
    public static string assetPath { get { return "gui/game_gui.unity3d"; } }
    public static string objName
    {
        get
        {
            return "win_guild_shop";
        }
    }
    public Text countdownTxt;                                   // 倒计时
    public WCGGGUIMonoGuildShopGrid monoGoodsGrid;              // 商品grid
    public List<WCGGGUIMonoResData> monoResList;                // 资源列表

};
