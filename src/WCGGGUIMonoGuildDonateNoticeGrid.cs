/*
 * Container for donation notice items that adds no members of its own.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoGuildDonateNoticeGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoGuildDonateNoticeItem>
{
};
