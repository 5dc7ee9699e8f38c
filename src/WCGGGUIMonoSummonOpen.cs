/*
 * Holds public references and timing settings for a card-opening window: book and card parents,
 * skip and close buttons, tip and drag objects. A list of WCGGGUISummonCardNumToPosInfo holds
 * layouts keyed by card count, and GetPosInfoByCardNum picks the layout for a given count.
 */
using UnityEngine;

using System;
using System.Collections.Generic;

public class WCGGGUIMonoSummonOpen : GarvaFen._AALBasicUIWndMono
{
    public RectTransform parentBook;
    public RectTransform parentCard;

    public List<WCGGGUISummonCardNumToPosInfo> cardNumToPosInfoList;   // 卡牌数量 与 位置的配置 数据项

    public static string assetPath
    {
        get { return "gui/game_gui.unity3d"; }
    }

    public static string objName
    {
        get { return "win_summon_open"; }
    }

    /// <summary>
    /// Both timing values are in seconds.
    /// </summary>
    public float speed_rate_fly_card;     // 卡牌飞行前机械关的速度系数 ※ 单位 s
    public float interval_time_fly_card;  // 卡牌飞行结束 到 下一个飞行开始的间隔时间

    public float duration_open_book_anim;    // 卡牌散开动画播放时长

    public GameObject btnSkipOpenBook;   // 跳过开卡
    public GameObject btnClose;           // 关闭

    public GameObject goOpenTip;    // 开卡提示
    public GameObject goDragRect;
    public GameObject goDragTail;
    public RectTransform posDragTail;
    /// <summary>
    /// Linear search that returns the first non-null entry whose num equals _cardNum. It returns
    /// null when the list is unset or nothing matches. Example: with entries numbered 1, 5 and 10,
    /// a request for 5 returns the second entry, and a request for 3 returns null.
    /// </summary>
    public WCGGGUISummonCardNumToPosInfo GetPosInfoByCardNum(int _cardNum)
    {
        if (cardNumToPosInfoList == null)
        {
            return null;
        }

        for (int i = 0; i < cardNumToPosInfoList.Count; i++)
        {
            if (cardNumToPosInfoList[i] != null && cardNumToPosInfoList[i].num == _cardNum)
            {
                return cardNumToPosInfoList[i];
            }
        }

        return null;
    }

}
