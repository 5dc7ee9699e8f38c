/*
 * Matchmaking window with an Animator, a cancel button, match type and countdown texts, and a
 * loading tip, located through a static path and name.
 */
using UnityEngine;
using GarvaFen;
/// <summary>
/// 匹配窗口
/// </summary>
public class WCGGGUIMonoMatch : _AALBasicUIWndMono
{
    public Animator anim;
    public GameObject btnCancel;
    public UnityEngine.UI.Text matchTypeName;
    public UnityEngine.UI.Text countDownText;
    public WCGGGUIMonoLoadingTip monoLoadingTip;

    public static string assetPath
    {
        get
        {
            return @"gui/game_gui";
        }
    }

    public static string objName
    {
        get { return "win_match"; }
    }
}
