/*
 * Node grid that also keeps a spare list of node item components, monoTempList.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoGrowUpProgressNodeGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoGrowUpProgressNodeItem> {
	public List<WCGGGUIMonoGrowUpProgressNodeItem> monoTempList = null;
}
