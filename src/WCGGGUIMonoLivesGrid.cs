/*
 * Container window typed to live entries, adding no members.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoLivesGrid: _TALUGUIMonoContainerWnd<WCGGGUIMonoLiveGridItem> {

}
