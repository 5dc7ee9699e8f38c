/*
 * A property detail window under gui/game_gui with an icon, a window rect, a close button, an
 * array of detail items and an array of colours.
 */
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoCardPropertyDetail : GarvaFen._AALBasicUIWndMono
{
    public static  string assetPath
    {
        get
        {
            return "gui/game_gui";
        }
    }
    public static  string objName
    {
        get
        {
            return "win_card_property_detail";
        }
    }

    public Image                                imgIcon;
    public RectTransform                        wndRect;
    public GameObject                           btnClose;
    /// <summary>
    /// These are arrays rather than lists, so their lengths stay fixed once assigned.
    /// </summary>
    public WCGGGUIMonoCardPropertyDetailItem[]  atk_def_factor_list;
    public Color[]                              colorCfgList;
}
