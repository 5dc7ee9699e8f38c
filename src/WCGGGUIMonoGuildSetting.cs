/*
 * Describes the guild settings window: a fixed asset path and object name, close and quit buttons,
 * and the guild's name, icon, national icon and manifesto with a button to change each. It also
 * has previous and next buttons with labels for the join limit and join condition, dismiss and
 * quit-guild buttons, and lists of what masters and members can see. Four nested panels handle the
 * separate edits of the icon, name, national icon and manifesto.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoGuildSetting : _AALBasicUIWndMono
{
    public static string assetPath { get { return "gui/game_gui.unity3d"; } }
    public static string objName
    {
        get
        {
            return "win_guild_setting";
        }
    }

    public GameObject   btnClose;                               // 关闭按钮
    public GameObject   btnQuit;                                // 退出按钮
    public Text         txtName;                                // 名字
    public RawImage     icon;                                   // 图标
    public Image        nationalIcon;                           // 国家图标
    public Text         txtManifesto;                           // 宣言
    public GameObject   btnChangeName;                          // 改名按钮
    public GameObject   btnChangeIcon;                          // 改图标按钮
    public GameObject   btnChangeNationalIcon;                  // 改国家图标按钮
    /// <summary>
    /// Join limit and join condition each use a pair of step buttons and a label rather than an
    /// input field.
    /// </summary>
    public GameObject   btnLastLimit;                           // 上一个加入限制
    public GameObject   btnNextLimit;                           // 下一个加入限制
    public Text         txtJoinLimit;                           // 加入限制
    public GameObject   btnLastCondition;                       // 上一个加入条件
    public GameObject   btnNextCondition;                       // 下一个加入条件
    public Text         txtJoinCondition;                       // 加入条件
    public GameObject   btnChangeManifesto;                     // 改宣言按钮
    public GameObject   btnDismiss;                             // 解散按钮
    public GameObject   btnQuitGuild;                           // 退出公会
    //- 权限
    public List<GameObject> masterCanSee;                      // 会长可见显示
    public List<GameObject> memberCanSee;                      // 成员可见显示

    public WCGGGUIMonoChangeGuildIcon monoChangeIcon;               // 图标修改
    public WCGGGUIMonoChangeGuildName monoChangeName;               // 改名
    public WCGGGUIMonoChangeGuildNationalIcon monoChangeNational;   // 国家图标
    public WCGGGUIMonoChangeGuildManifesto monoChangeManifesto;     // 宣言修改
};
