/*
 * Container window of player detail items; PlayerDetail keeps one for each team.
 */
using UnityEngine;
using GarvaFen;
using LitJson;

public class WCGGGUIMonoBattlePlayerDetailGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoBattlePlayerDetailItem>
{
}
