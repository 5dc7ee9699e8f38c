/*
 * Declares a notice window with a close button, an info view and an Animation, and a bar window
 * holding one notice button. Both return the same asset path and differ in object name.
 */
using UnityEngine;
using UnityEngine.UI;

public class WCGPGUIMonoNotice : GarvaFen._AALBasicUIWndMono
{
    public GameObject btnClose;
    public WCGGGUIMonoNoticeInfo monoNoticeInfo;
    public Animation wndAnim;
    /// <summary>
    /// No unit is fixed for these two floats, and nothing in this class reads them.
    /// </summary>
    public float hide_anim_time;
    public float show_anim_time;
    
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
            return "win_before_notice";
        }
    }
}

public class WCGPGUIMonoNoticeEntranceBar : GarvaFen._AALBasicUIWndMono
{
    public GameObject btnNotice;
    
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
            return "win_notice_entrance_bar";
        }
    }
}
