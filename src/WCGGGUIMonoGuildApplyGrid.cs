/*
 * Grid window of join request items, adding one RectTransform marker.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoGuildApplyGrid : _TALUGUIMonoGridWnd<WCGGGUIMonoGuildApplyItem>
{
    public RectTransform rectNonMark;           // 没有申请的标识
};
