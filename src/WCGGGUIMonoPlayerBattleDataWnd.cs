/*
 * Player battle data window that holds its list of player data items.
 */
using UnityEngine;
using GarvaFen;
using LitJson;
using System.Collections.Generic;

public class WCGGGUIMonoPlayerBattleDataWnd : _AALBasicUIWndMono
{
    public List<PlayerDataItem> playerDataList;
}
