/*
 * A hero skill detail window under gui/game_gui holding a description text and a close button.
 */
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoHeroSkillDetail : GarvaFen._AALBasicUIWndMono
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
            return "win_heroskill_detail";
        }
    }

    public Text txtDesc;
    public GameObject btnClose;
}
