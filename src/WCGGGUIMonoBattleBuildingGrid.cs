/*
 * A battle grid of building items that adds no members of its own; its timing fields and mask come
 * from _TWCGGGUIMonoBattleGrid.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoBattleBuildingGrid : _TWCGGGUIMonoBattleGrid<WCGGGUIMonoBattleGridBuildingItem>
{
}
