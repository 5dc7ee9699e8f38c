/*
 * Player resource data window that holds its resource analysis item list.
 */
using UnityEngine;
using GarvaFen;
using LitJson;
using System.Collections.Generic;

public class WCGGGUIMonoPlayerResourceDataWnd :_AALBasicUIWndMono
{
    public List<ResourceAnalysisItemData> resourceDataList;
}
