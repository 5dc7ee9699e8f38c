/*
 * Language selection window fields, a close button and a select-button grid, plus static
 * properties returning a fixed asset path and object name.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;


public class WCGGGUIMonoLanguageSelect : _AALBasicUIWndMono
{
    public GameObject btnClose;
    public WCGGGUIMonoCommonSelectButtonGrid monoGrid;

    static public string assetPath
	{
        get
        {
            return "gui/game_gui";
        }
    }

    static public string objName
    {
        get
        {
            return "win_language";
        }
    }
}
