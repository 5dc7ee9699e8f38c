/*
 * One technology sub-item whose only member is an inner grid of common technology items.
 */
using UnityEngine;
using GarvaFen;
using UnityEngine.UI;

public class WCGGGUIMonoBattleTechnologyGridSubItem : _TALUGUIMonoGridItem
{
    public WCGGGUIMonoBattleTechnologyItemsGrid technologyItemsGrid;
}
