/*
 * Loading mist window holding an Animator and an inspector-set expandTime float, plus static
 * properties returning a fixed asset path and object name.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoLoadingMist : _AALBasicUIWndMono
{
    public Animator anim;
    public float expandTime;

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
            return "win_loading_mist";
        }
    }
}
