/*
 * A battle window exposing a fixed asset path and object name, with references to a mini-map, a
 * list of map remark items, a race toggle and a sign object. Several battle windows share the path
 * "gui/battle", so only objName tells them apart.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using LitJson;

public class WCGGGUIMonoBattle : GarvaFen._AALBasicUIWndMono
{
    public static  string assetPath
    {
        get
        {
            return "gui/battle";
        }
    }
    public static  string objName
    {
        get
        {
            return "win_battle";
        }
    }

    public WCGGGUIMonoBattleMiniMap miniMap;
    public System.Collections.Generic.List<WCGGGUIMonoMapRemarkItem> monoMapRemarkList;
    public WCGGGUIMonoCommonToggle monoRaceFace;
    public GameObject goSign;
}
