/*
 * Describes the guild donation window: a fixed asset path and object name, the donation request
 * grid, a donation point label, log and request buttons, and a cooldown label with the objects
 * shown while requesting is disabled.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoGuildDonate : _AALBasicUIWndMono
{
    public static string assetPath { get { return "gui/game_gui.unity3d"; } }
    public static string objName
    {
        get
        {
            return "win_guild_donate";
        }
    }
    public WCGGGUIMonoGuildDonateReqGrid monoDonateReqGrid;   // 公会捐赠请求的grid
    public Text txtDonatePoint;                               // 捐赠值
    public GameObject btnDonateLog;                           // 捐赠日志的按钮
    public GameObject btnReqDonate;                           // 请求捐赠
    public Text txtReqDonateCDTime;                           // 请求捐赠的cd时间
    public List<GameObject> disableReqDonateShow;             // 请求捐赠禁用时间内显示的gameobject                

};
