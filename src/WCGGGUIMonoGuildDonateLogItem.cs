/*
 * One donation log line with content text and time text.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoGuildDonateLogItem : _TALUGUIMonoGridItem
{
    public Text txtContent;             // 内容;
    public Text txtTime;                // 时间;
};
