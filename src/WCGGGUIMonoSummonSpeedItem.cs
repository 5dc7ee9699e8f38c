/*
 * One speed-up item row: item display, time text and use button.
 */
using UnityEngine;

using GarvaFen;

public class WCGGGUIMonoSummonSpeedItem : _AALBasicUIWndMono
{
    public WCGGGUIMonoCommonItem monoItem;
    public UnityEngine.UI.Text txtSpeedTime;
    public GameObject btnUse;
}
