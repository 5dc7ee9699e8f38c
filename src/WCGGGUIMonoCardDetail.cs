/*
 * A card detail window under gui/game_gui with close buttons, an arms image, name, race, type,
 * quality and special-type texts, and a property grid.
 */
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoCardDetail : GarvaFen._AALBasicUIWndMono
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
            return "win_card_detail";
        }
    }


    public GameObject btnClose;
    public GameObject btnCloseOnBlur;
    public RawImage imgArms;
    public Text txtName;
    public Text txtRace;
    public Text txtType;
    public Text txtQuality;
    public Text txtSpecialType;
    public WCGGGUIMonoCardPropertyGrid monoPropertyGrid;
}
