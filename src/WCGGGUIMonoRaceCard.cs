/*
 * Card atlas content: race tabs, one card grid per actor type, and an unlocked card count text.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using GarvaFen;

/// <summary>
/// 卡牌图鉴
/// </summary>
public class WCGGGUIMonoRaceCard : _AALBasicUIWndMono
{
    public List<WCGGGUIMonoCommonRaceTabItem> monoRaceTabList;
    public List<WCGGUIRaceCardData> raceCardGridList;

    public Text txtUnlockCardNum;
}

/// <summary>
/// Serializable row that pairs an actor type and an int recommend_condition with its grid.
/// </summary>
[System.Serializable]
public class WCGGUIRaceCardData
{
    public int recommend_condition;
    public EWCGActorType actorType;
    public WCGGGUIMonoCardAtlasGrid monoCardGrid;
}
