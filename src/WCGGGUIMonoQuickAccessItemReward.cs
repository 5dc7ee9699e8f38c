/*
 * Grid item wrapping one common item grid.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoQuickAccessItemReward : _TALUGUIMonoGridItem {
    public WCGGGUIMonoCommonItemGrid emailRewardItemMono;
}
