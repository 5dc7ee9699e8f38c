/*
 * Declares three window classes whose public fields hold references to their text and button
 * objects. Each class has static assetPath and objName properties that return constant strings.
 * All three return the same asset path and differ only in object name.
 */
using UnityEngine;
using UnityEngine.UI;

public class WCGPGUIMonoLoginedSelect : GarvaFen._AALBasicUIWndMono
{
    public GameObject btnSelect;
    public Text txtSelectAcount;
    public GameObject btnLogin;
    public GameObject btnOther;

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
            return "win_logined_select";
        }
    }
}

/// <summary>
/// Has no widget fields, only the asset path and the object name.
/// </summary>
public class WCGPGUIMonoReconnecting : GarvaFen._AALBasicUIWndMono
{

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
            return "win_reconnecting";
        }
    }
}

public class WCGPGUIMonoVersion : GarvaFen._AALBasicUIWndMono
{
    public Text ClientVersion;
    public Text ServerVersion;
    public Text AssetsVersion;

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
            return "win_versioninfo";
        }
    }
}
