/*
 * Container for task items, with a target RectTransform.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIMonoTaskGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoTaskItem>
{
    public RectTransform targetRect;
}
