/*
 * Container window typed to lineup info grid items, adding no members.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoCommonLineupInfoGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoCommonLineupInfoGridItem> {
}
