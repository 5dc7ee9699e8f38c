/*
 * The inner container of common technology items held by each technology sub-item.
 */
using UnityEngine;
using GarvaFen;
using UnityEngine.UI;

public class WCGGGUIMonoBattleTechnologyItemsGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoCommonTechnologyItem>
{
}
