/*
 * Cheat console window with a command input field, send, close, help and clear buttons, and a text
 * that shows the console log.
 */
using UnityEngine;
using GarvaFen;
using UnityEngine.UI;

/// <summary>
/// 作弊窗口
/// </summary>
public class WCGGGUIMonoCheat : _AALBasicUIWndMono
{
    public InputField inputCommond;
    public GameObject btnSend;
    public GameObject btnClose;
    public GameObject btnHelp;
    public GameObject btnClear;
    public Text txtConsoleLog;

    public static string assetPath
    {
        get
        {
            return @"gui/game_gui";
        }
    }

    public static string objName
    {
        get { return "win_cheat"; }
    }

}
