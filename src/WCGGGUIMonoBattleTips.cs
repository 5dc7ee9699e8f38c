/*
 * A battle tips window with a fixed asset path and object name, holding a parent object and one
 * tip text item.
 */
using UnityEngine;
using UnityEngine.UI;
using LitJson;

public class WCGGGUIMonoBattleTips : GarvaFen._AALBasicUIWndMono
{
    public static  string assetPath
    {
        get
        {
            return "gui/battle";
        }
    }
    public static  string objName
    {
        get
        {
            return "battle_tips";
        }
    }

	public GameObject					parentGo;
    public WCGGGUIMonoBattleTipsTxtInfo txtInfoObj;
}
