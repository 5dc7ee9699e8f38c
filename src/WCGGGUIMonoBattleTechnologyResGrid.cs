/*
 * A container window of common technology resource items, used by the operator info panel.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoBattleTechnologyResGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoCommonTechnologyResItem>
{
}
