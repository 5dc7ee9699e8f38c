/*
 * A window with only its fixed asset path and object name and no other members.
 */
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoSelectedDispatchTip : GarvaFen._AALBasicUIWndMono
{
    public static string assetPath
    {
        get
        {
            return "gui/battle";
        }
    }
    public static string objName
    {
        get
        {
            return "selceted_dispatch_tip";
        }
    }
}
