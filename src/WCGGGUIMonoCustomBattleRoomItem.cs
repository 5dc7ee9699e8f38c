/*
 * Row for one room in the custom battle room list. It has text for the room id, host, map and
 * fighter and observer counts, a grade icon, join and watch buttons, and full and lock marks. It
 * also holds object lists for the one-to-one, two-to-two and three-to-three markers, for observing
 * open or closed, and for unlocked or locked.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 创建的房间
/// </summary>
public class WCGGGUIMonoCustomBattleRoomItem : GarvaFen._TALUGUIMonoGridItem
{
    //房间号
    public Text txtRoomId;
    //房主名字
    public Text txtHostName;

    public List<GameObject> oneToOneMark;

    public List<GameObject> twoTotwoMark;

    public List<GameObject> threeToThreeMark;

    public Text txtMapName;

    public WCGGGUIMonoGradeIcon monoGradeIcon;

    public Text txtFightNum;
    public Text txtObNum;

    //申请参加按钮
    public GameObject btnJoin;
    //参观按钮
    public GameObject btnAudience;
    //房间已满标志
    public GameObject goRoomFullMark;
    //上锁标志
    public GameObject goLockMark;

    public List<GameObject> openOBShow;

    public List<GameObject> closeOBShow;   

    public List<GameObject> unlockShow;

    public List<GameObject> unlockHide;
}
