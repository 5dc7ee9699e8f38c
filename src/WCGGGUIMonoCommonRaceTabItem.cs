using GarvaFen;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// 通用的种族TAB
/// </summary>
public class WCGGGUIMonoCommonRaceTabItem : _AALBasicUIWndMono
{
    //按钮
    public GameObject btnSelect;
    //选中的种族ID
    public long raceId;
    //选择toggle
    public Toggle tgeSelect;
    //红点
    public WCGGGUIMonoCommonRedTip monoRedTip;
}
