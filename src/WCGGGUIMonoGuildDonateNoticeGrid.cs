using GarvaFen;
using UnityEngine;
using UnityEngine.UI;
using WCGBase;
using WCGData;

/// <summary>
/// Container for the donation notice lines.
/// </summary>
public class WCGGGUIMonoGuildDonateNoticeGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoGuildDonateNoticeItem>
{
};
