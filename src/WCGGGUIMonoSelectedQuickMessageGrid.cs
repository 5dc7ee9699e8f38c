/*
 * Container window for WCGGGUIMonoSelectedQuickMessageItem; all of its behaviour comes from the
 * generic base.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoSelectedQuickMessageGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoSelectedQuickMessageItem>
{

}
