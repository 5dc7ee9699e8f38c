/*
 * Container window typed to mail items, adding no members.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoEmailGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoEmailItem> {
	
}
