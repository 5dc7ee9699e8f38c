/*
 * Battle preparation window with an Animator, two opponent grids for attacker and defender, and
 * two duration floats. Its static properties point at gui/game_gui rather than gui/battle.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

/// <summary>
/// 战斗准备节目与进度条条
/// </summary>
public class WCGGGUIMonoBattlePreparation : _AALBasicUIWndMono
{
    public Animator anim;
    public float vsInfoDurationTime;

    //攻方
    public WCGGGUIMonoOpponentGrid monoSelfGrid;
    //守方
    public WCGGGUIMonoOpponentGrid monoEnemyGrid;

    public float countTimeDurationTime;

    public static string assetPath
    {
        get
        {
            return @"gui/game_gui";
        }
    }

    public static string objName
    {
        get { return "win_battle_preparation"; }
    }
}
