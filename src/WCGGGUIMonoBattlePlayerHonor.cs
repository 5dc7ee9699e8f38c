/*
 * Settlement honor window that pairs each honor type with its shown objects, plus a clickable
 * object.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using GarvaFen;
using LitJson;

/// <summary>
/// 战斗结算玩家荣誉界面
/// </summary>
public class WCGGGUIMonoBattlePlayerHonor : _AALBasicUIWndMono
{
    public List<WCGGGUIMonoHonorShowItem> honorShowList;

    public GameObject clickGo;

}
