/*
 * Declares the SDK windows. The init window holds a tip text, and the login window holds a grid of
 * login items. The grid and item classes add only fields and define no asset path or object name.
 * The three window classes return the same asset path and differ in object name.
 */
using UnityEngine;
using UnityEngine.UI;

public class WCGPGUIMonoSDKInit : GarvaFen._AALBasicUIWndMono
{
    public Text txtSDKInitTip;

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
            return "win_sdk_init";
        }
    }
}

public class WCGPGUIMonoSDKLogin : GarvaFen._AALBasicUIWndMono
{
    public WCGPGUIMonoSDKLoginGrid loginGrid;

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
            return "win_sdk_login";
        }
    }
}

/// <summary>
/// Adds nothing to its base; the generic argument ties the container to the login item type.
/// </summary>
public class WCGPGUIMonoSDKLoginGrid : GarvaFen._TALUGUIMonoContainerWnd<WCGPGUIMonoSDKLoginGridItem>
{
}

/// <summary>
/// Each item carries an icon, a name text and its own login button.
/// </summary>
public class WCGPGUIMonoSDKLoginGridItem : GarvaFen._TALUGUIMonoGridItem
{
    public Image imgLoginIcon;
    public Text txtName;
    public GameObject btnLogin;
}

/// <summary>
/// Only the asset path and the object name, with no widget fields.
/// </summary>
public class WCGPGUIMonoSDKLogining : GarvaFen._AALBasicUIWndMono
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
            return "win_sdk_logining";
        }
    }
}
