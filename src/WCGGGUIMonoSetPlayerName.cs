/*
 * Set-name window holding a close button and a change-name component, plus static properties
 * returning a fixed asset path and object name.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoSetPlayerName : _AALBasicUIWndMono
{
    public GameObject btnClose;
    public WCGGGUIMonoChangePlayerName monoChangedName;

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
            return "win_set_name";
        }
    }
}
