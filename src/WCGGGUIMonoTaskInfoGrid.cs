/*
 * Container for task info items, with a target RectTransform.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIMonoTaskInfoGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoTaskInfo>
{
    public RectTransform targetRect;
}
