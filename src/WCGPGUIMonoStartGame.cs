/*
 * Start-game window with start, change, notice and right buttons, plus static asset path and
 * object name strings read without an instance.
 */
using UnityEngine;
using UnityEngine.Events;
using GarvaFen;

public class WCGPGUIMonoStartGame : _AALBasicUIWndMono
{
    public GameObject btnStart;
    public GameObject btnChange;
    public GameObject btnNotice;
    public GameObject btnRight;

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
            return "win_start_game";
        }
    }
}
