/*
 * Declares both the donation request content view and the container of request items. The content
 * view carries the requester's icon and grade, the time, the guild position, the requested card,
 * progress as a slider and as text, the owned count, three donate button states and a size helper.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoGuildDonateReqContent : _TALUGUIMonoGridItem
{
    public GameObject btnPlayerIcon;                // 玩家icon的按钮
    public WCGGGUIMonoPlayerIcon monoPlayerIcon;    // 请求捐赠玩家的icon
    public WCGGGUIMonoGradeIcon monoGradeIcon;      // 玩家段位Icon
    public Text txtChatTime;                        // 聊天时间
    public Text txtGuildPos;                        // 职位
    public WCGGGUIMonoCommonItem monoCardItem;      // 请求的卡牌

    public Slider sldProgress;                      // 进度条
    public Text txtProgress;                        // 进度文本
    public Text txtHasCount;                        // 拥有的数量

    public GameObject btnDonate;                    // 捐赠按钮
    public GameObject btnDonateDisable;             // 捐赠按钮不可点击(卡牌未解锁等限制)
    public GameObject btnDonateCD;                  // 捐赠按钮cd中

    public TransformSizeFixMono transformSizeFix;      // 变换大小修改; 
};

/// <summary>
/// Its items are WCGGGUIMonoGuildDonateReqItem, and each of them holds two of the content views
/// above.
/// </summary>
public class WCGGGUIMonoGuildDonateReqGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoGuildDonateReqItem>
{
    public GameObject goNoMark;             // 没有mark
    public Scrollbar gridScrollBar;         // 滚动

};
