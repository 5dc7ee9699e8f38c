/*
 * One join request row: player icon, grade icon, level text, and separate reject and accept
 * buttons.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoGuildApplyItem : _TALUGUIMonoGridItem
{
    public WCGGGUIMonoPlayerIcon monoPlayerIcon;   // 玩家的icon
    public WCGGGUIMonoGradeIcon monoGradeIcon;     // 玩家段位icon
    public Text txtPlayerLevel;                    // 玩家等级
    public GameObject btnReject;                   // 拒绝的按钮
    public GameObject btnAgres;                    // 接受的按钮
};
