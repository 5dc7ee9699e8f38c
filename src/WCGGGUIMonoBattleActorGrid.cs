/*
 * A battle grid of actor items that adds no members of its own; its timing fields and mask come
 * from _TWCGGGUIMonoBattleGrid.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoBattleActorGrid : _TWCGGGUIMonoBattleGrid<WCGGGUIMonoBattleGridActorItem>
{
}
