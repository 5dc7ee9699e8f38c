/*
 * Match map window whose static assetPath and objName hide the base members, with a loading tip,
 * map image, map name text and details button.
 */
using UnityEngine;
using GarvaFen;
using LitJson;
using UnityEngine.UI;

public class WCGGGUIMonoMatchMap : _AALBasicUIWndMono
{
    static public new string assetPath
    {
        get { return "gui/game_gui.unity3d"; }
    }

    static public new string objName
    {
        get { return "win_match_map"; }
    }

    // 引用到的组件
    public WCGGGUIMonoLoadingTip monoLoadingTip;
    public RawImage imgMap;
    public Text txtMapName;
    public GameObject btnMapDetails;
}
