/*
 * A card upgrade-complete window under gui/game_gui, holding a property grid, level and name
 * texts, a card image and a confirm button.
 */
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoCardCardUpComplete : GarvaFen._AALBasicUIWndMono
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
            return "win_card_card_up_complete";
        }
    }


    public WCGGGUIMonoCardPropertyGrid  monoPropertyGrid;
    public Text LevelText;
    public Text nameText;
    public RawImage cardImage;
    public GameObject comfirmBtn;
}
