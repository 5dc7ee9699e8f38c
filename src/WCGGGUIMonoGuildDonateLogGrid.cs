/*
 * Grid window of log items with an empty-list marker and a scrollbar.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoGuildDonateLogGrid : _TALUGUIMonoGridWnd<WCGGGUIMonoGuildDonateLogItem>
{
    public GameObject goNoMark;             // 没有mark
    public Scrollbar gridScrollBar;         // 滚动
};
