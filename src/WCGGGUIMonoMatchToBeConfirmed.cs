/*
 * Match confirmation window: state and time texts, teammate and opponent grids, ready and change
 * buttons, plus a map image, map name, map details button and loading tip.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;


/// <summary>
/// 匹配成功确定窗口
/// </summary>
public class WCGGGUIMonoMatchToBeConfirmed : _AALBasicUIWndMono
{
    public Text txtState;
    public Text txtTime;

    public WCGGGUIMonoTeamMemberGrid teamMemberGrid;
    public WCGGGUIMonoOpponentGrid opponentGrid;
    public GameObject btnReady;
    public GameObject changeBtn;

    // 假匹配（WCGGGUIWndDummyMatchSucceed）也用这个界面，显示地图和加载提示
    public WCGGGUIMonoLoadingTip monoLoadingTip;
    public RawImage imgMap;
    public Text txtMapName;
    public GameObject btnMapDetails;

    public static string assetPath
    {
        get
        {
            return @"gui/game_gui";
        }
    }

    public static string objName
    {
        // The object name is win_match_succeed, which differs from the class name.
        get { return "win_match_succeed"; }
    }

}
