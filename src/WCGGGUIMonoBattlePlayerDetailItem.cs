/*
 * Per-player row in the player detail view, holding grade and icon images, voice, speaker and
 * microphone state objects, an animation, and three nested panels for battle, hero and resource
 * data.
 */
using UnityEngine;
using LitJson;
using GarvaFen;
using UnityEngine.UI;

public class WCGGGUIMonoBattlePlayerDetailItem : _AALBasicUIWndMono
{
    public RawImage gradesImg;
    public RawImage playerIcon;
    public Text gradesText;

    public GameObject GoEnableVOice;
    public GameObject GoSpeakerOn;
    public GameObject GoSpeakerOff;
    public GameObject GoMicroOn;
    public GameObject GoMicroOff;
    public Animation aniOtherSpeakerOn;

    //战斗数据
    public WCGGGUIMonoPlayerBattleDataWnd battleDataGridMono;
    //英雄数据
    public WCGGGUIMonoPlayerHeroDataGrid heroDataGridMono;
    //资源分析数据
    public WCGGGUIMonoPlayerResourceDataWnd resourceDataGridMono;

    //排名前3预制对象父节点，用于活动排名显示前3预制对象位置
    public RectTransform prefabRectParent;
}
