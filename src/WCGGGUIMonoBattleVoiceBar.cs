/*
 * Battle voice bar window whose static assetPath and objName hide the base members, with one
 * common voice component.
 */
using UnityEngine;
using GarvaFen;
using LitJson;
using UnityEngine.UI;

public class WCGGGUIMonoBattleVoiceBar : _AALBasicUIWndMono
{
    static public new string assetPath
    {
        get { return "gui/battle.unity3d";  }
    }
    static public new string objName
    {
        get { return "win_battle_voice_bar"; }
    }

    public WCGGGUIMonoCommonVoice voice;
}
