/*
 * Describes the guild information window: a fixed asset path and object name, a return button, and
 * the guild's name, icon, manifesto, id, level, experience bar and text, member count and national
 * icon. It also has a sign-in button with signed and unsigned object lists, a settings button, and
 * tab toggles paired with info tab types. The join request button with its red tip and the
 * resource views complete it.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class WCGGGUIGuildInfoTabMono
{
    public EWCGGuildInfoTab type;
    public WCGGGUIMonoCommonToggle monoTab;
};

public class WCGGGUIMonoGuildInfo : _AALBasicUIWndMono
{
    public static string assetPath { get { return "gui/game_gui.unity3d"; } }
    public static string objName
    {
        get
        {
            return "win_guild_info";
        }
    }

    public GameObject btnReturn;                        // 返回按钮
    //- 公会section
    public Text txtName;                               // 公会name
    public RawImage icon;                              // icon
    public Text txtManifesto;                          // 宣言
    public Text txtGuildId;                            // id
    public Text txtGuildLv;                            // 公会等级
    public Slider sldExp;                              // 经验值进度
    public Text txtExp;                                // 经验值文本
    public Text txtMemCount;                           // 人数文本
    public Image nationalIcon;                         // 国家icon  
    public GameObject btnSign;                         // 签到按钮
    /// <summary>
    /// The signed and unsigned lists hold the two looks of the sign-in area.
    /// </summary>
    public List<GameObject> signedShow;                // 已签到显示
    public List<GameObject> unSignShow;                // 未签到显示
    public GameObject btnSetting;                      // 公会设置
    //-tab
    public List<WCGGGUIGuildInfoTabMono> monoTabList;           // tab列表
    //- 申请
    public GameObject btnApplyReview;                  // 加入申请
    public WCGGGUIMonoCommonRedTip monoAppRedTip;      // 加入红点
    //- 资源
    public List<WCGGGUIMonoResData> monoResList;          // 资源count

};
