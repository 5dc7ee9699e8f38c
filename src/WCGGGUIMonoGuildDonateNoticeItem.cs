/*
 * A single donation notice line holding one text field.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoGuildDonateNoticeItem : _TALUGUIMonoGridItem
{
    public Text txtContent;             // 通知的内容
};
