/*
 * Holds the race card panel used in donation selection: race tabs, race card grid data, an unlock
 * count label, a confirm button, and two object lists for the unselected and selected card states.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoDonateSelectRaceCard : _AALBasicUIWndMono
{
    public List<WCGGGUIMonoCommonRaceTabItem> monoRaceTabList;          // 种族列表
    public List<WCGGUIRaceCardData> raceCardGridList;                   // 种族卡牌grid
    public Text txtUnlockCardNum;                                       // 解锁卡牌数量
    public GameObject btnConfirmDonate;                                 // 确认捐赠按钮
    public List<GameObject> unSelectCardShow;                           // 未选中卡牌显示
    public List<GameObject> selectCardShow;                             // 选中卡牌显示
};
