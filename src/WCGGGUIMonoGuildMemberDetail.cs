/*
 * Describes the guild member detail window: a fixed asset path and object name, the member's icon,
 * level and experience, current and best grade, and win counts. It also holds race tabs with a
 * default race id, actor and hero lineups, and buttons to set the master, kick, dismiss or leave.
 * Four object lists split the view by viewer and target: master or member, looking at self or at
 * another member.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoGuildMemberDetail : _AALBasicUIWndMono
{
    public static string assetPath { get { return "gui/game_gui.unity3d"; } }
    public static string objName
    {
        get
        {
            return "win_guild_member_detail";
        }
    }

    public GameObject btnClose;                     // 关闭按钮;
    public WCGGGUIMonoPlayerIcon monoPlayerIcon;    // 玩家头像
    public Text txtPlayerLevel;                     // 玩家等级
    public Slider sldPlayerExp;                     // 玩家经验条
    public Text txtPlayerExp;                       // 玩家经验文本

    public WCGGGUIMonoGradeIcon monoCurrentGrade;   // 当前段位
    public WCGGGUIMonoGradeIcon monoBestGrade;      // 最佳段位

    public Text txtTotalWin;                        // 全部胜利
    public Text txtCommonUseRace;                   // 常用阵容
    public Text txtOneToOneWin;                     // 一对一胜利
    public Text txtTwoToTwoWin;                     // 二对二胜利
    public List<WCGGGUIMonoCommonRaceTabItem> raceTabList;  // 种族tab
    /// <summary>
    /// A plain long id, unlike the neighbouring fields, which hold scene references.
    /// </summary>
    public long defaulRaceID;                                       // 默认阵容

    public WCGGGUIMonoTeamLineupGrid monoTeamLineUpActor;           // 演员阵容
    public WCGGGUIMonoTeamLineupGrid monoTeamLineUpHero;            // 英雄阵容

    public GameObject btnSetGuildMaster;                            // 设置公会长
    public GameObject btnKickOutGuild;                              // 踢出公会
    public GameObject btnDismiss;                                   // 解散公会
    public GameObject btnLeaveGuild;                                // 离开公会
    //-权限
    public List<GameObject> masterSeeSelf;                          // 会长看自己的显示对象
    public List<GameObject> masterSeeOther;                         // 会长看其他人的显示对象
    public List<GameObject> memberSeeSelf;                          // 成员看自己的显示对象
    public List<GameObject> memberSeeOther;                         // 成员看别人的显示对象
};
