/*
 * Player detail group prefab window that exposes a player name Text.
 */
using UnityEngine;
using GarvaFen;
using UnityEngine.UI;

public class WCGGGUIMonoBattlePlayerDetailGroupPrefab : _AALBasicUIWndMono 
{
    public Text playerNameText;
}
