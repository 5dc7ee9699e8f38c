/*
 * Describes the match-forbidden window: a fixed asset path and object name, a close button, and
 * text fields for the description and a countdown.
 */
using GarvaFen;
using UnityEngine.UI;
using UnityEngine;

public class WCGGGUIMonoForbidMatch : _AALBasicUIWndMono
{
    public static string assetPath { get { return "gui/game_gui.unity3d"; } }
    public static string objName
    {
        get
        {
            return "win_forbid_match";
        }
    }
    public GameObject btnClose;         // 关闭界面
    public Text content;                // 内容描述
    public Text CountDowntext;          // 倒计时描述
};
