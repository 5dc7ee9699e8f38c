/*
 * Main lobby window references: player icon, grade display, mail indicators, resource slots, red
 * tips, lock list, time text and buttons for records, settings, shop, qualifying, custom battle,
 * PVE, atlas, friends, email binding and videos. The class has no logic; every field is public and
 * set from outside, and its static properties return fixed strings.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using GarvaFen;

[System.Serializable]
public class EmailMonoInfo
{
    /// <summary>
    /// Objects for the unread-mail state, kept in a list separate from the read-state objects
    /// below.
    /// </summary>
    public List<GameObject> unReadMailShowList;
    public List<GameObject> ReadMailShowList;
    public Text unReadNumText;
    public GameObject mailSystemBtn;
}

public class WCGGGUIMonoMain : _AALBasicUIWndMono
{
    public WCGGGUIMonoPlayerIcon monoPlayerIcon;
    public GameObject battleRecordBtn;
    public GameObject settingBtn;
    public GameObject shopBtn;
    public EmailMonoInfo emailMonoInfo;
    public WCGGGUIMonoGradeIcon monoGrades;
    public Text txtTime;
    public RectTransform rectTime;
    public GameObject btnQualifying;
    public GameObject customBattleBtn;
    public GameObject btnPVE;
    public GameObject btnCardAtlas;
    public List<WCGGGUIMonoResData> monoResList;
    public GameObject btnFriend;
    public WCGGGUIMonoCommonRedTip monoFriendRedTip;
    public WCGGGUIMonoCommonRedTip monoAtlasRedTip;
    public List<WCGGGUIMonoCommonLock> monoLockList;
    public GameObject emailBindingBtn;
    public List<GameObject> emailBindingGoList;
    public GameObject wonderfulVideoBtn;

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
            return "win_main";
        }
    }
}
