/*
 * Declares the loading window, with a message text, a progress slider and a progress text. It also
 * declares a backdrop window with one click target object. Both return the same asset path and
 * differ in object name.
 */
using UnityEngine;
using UnityEngine.UI;

public class WCGPGUIMonoLoadingBk : GarvaFen._AALBasicUIWndMono
{
    public Text txtLoadingTxt;
    public Slider sldProgress;
    public Text txtProgress;

    public static string assetPath
    {
        get
        {
            return "gui/plat_gui";
        }
    }

    public static string objName
    {
        get
        {
            return "win_loading";
        }
    }
}

public class WCGPGUIMonoTransparentBk : GarvaFen._AALBasicUIWndMono
{
    public GameObject bkClickGo;

    public static string assetPath
    {
        get
        {
            return "gui/plat_gui";
        }
    }

    public static string objName
    {
        get
        {
            return "win_transparent_bk";
        }
    }
}
