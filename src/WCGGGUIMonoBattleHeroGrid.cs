/*
 * A container window of hero grid items; unlike the actor and building grids, it derives from
 * _TALUGUIMonoContainerWnd directly.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoBattleHeroGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoBattleGridHeroItem>
{
}
