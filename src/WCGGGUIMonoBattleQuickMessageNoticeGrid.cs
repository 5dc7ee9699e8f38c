/*
 * Container for quick-message notice items; the type argument fixes its item type and it adds no
 * members.
 */
using GarvaFen;
using UnityEngine.UI;
using UnityEngine;

public class WCGGGUIMonoBattleQuickMessageNoticeGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoBattleQuickMessageNoticeItem>
{

};
