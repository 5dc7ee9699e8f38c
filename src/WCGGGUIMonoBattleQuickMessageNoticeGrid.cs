using GarvaFen;
using WCGData;
using UnityEngine.UI;
using UnityEngine;
using WCGBase;

/// <summary>
/// Container for the quick message notice items.
/// </summary>
public class WCGGGUIMonoBattleQuickMessageNoticeGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoBattleQuickMessageNoticeItem>
{

};
