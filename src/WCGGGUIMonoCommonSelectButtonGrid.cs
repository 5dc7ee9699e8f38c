/*
 * Container window typed to common select buttons, adding no members.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoCommonSelectButtonGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoCommonSelectButton> {
}
