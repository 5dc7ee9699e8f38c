/*
 * Holds the references for the custom battle room list window. These are the mode picker, room
 * grid, join-by-id input and button, quick join, refresh, page buttons and page text, a no-result
 * mark, a room count text, and the embedded mode-selection and password popups. It also returns
 * the window's asset path and object name.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 自定义战斗房间界面-房间列表
/// </summary>
public class WCGGGUIMonoCustomBattleRoomList : GarvaFen._AALBasicUIWndMono
{
    //设置对战模式按钮
    public GameObject btnMatchMode;
    //模式后文本
    public Text txtMatchType;
    //房间Grid
    public WCGGGUIMonoCustomBattleRoomGrid monoRoomGrid;
    //跳转屋名子搜寻
    public InputField inputField;
    //跳转按钮
    public GameObject btnJoinRoomById;

    //快速开始按钮
    public GameObject btnFastJoin;
    //刷新按钮
    public GameObject btnRefresh;
    //左翻页按钮
    public GameObject btnLeft;
    //右翻页按钮
    public GameObject btnRight;
    //页码数
    public Text txtPage;

    //无搜索结果文本
    public GameObject btnNoSearchMark;

    public Text txtRoomNum;

    //选择模式弹窗
    public WCGGGUIMonoCustomBattleModeList monoBattleModeList;
    //密码输入弹窗
    public WCGGGUIMonoCustomBattleCheckRoomPassWrod monoCheckPsw;

    public static string assetPath
    {
        get { return "gui/game_gui.unity3d"; }
    }

    public static string objName
    {
        get { return "win_custom_battle_room_list"; }
    }
}
