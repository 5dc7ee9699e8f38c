/*
 * Operation progress bar with an icon, time text and cancel object. Its static path and object
 * name match WCGGGUIMonoBlood, which holds it as operation_progress.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

/// <summary>
/// 血条组件部分
/// 操作进度条
/// </summary>
public class WCGGGUIMonoOperationProgress : _AALBasicUIWndMono
{
    public Slider progressBar;
    public Image icon;
    public Text time;
    public GameObject cancel;

    public static string assetPath
    {
        get
        {
            return @"gui/battle";
        }
    }

    public static string objName
    {
        get { return "win_blood"; }
    }
}
