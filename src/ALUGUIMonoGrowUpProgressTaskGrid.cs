/*
 * Reference holders for a task grid whose items show a description, a reward grid and fetch,
 * fetched and go-to objects.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoGrowUpProgressTaskGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoGrowUpProgressTaskItem> {
}

public class WCGGGUIMonoGrowUpProgressTaskItem : _TALUGUIMonoGridItem {
	public Text txtDesc = null;
	public WCGGGUIMonoTaskRewardGrid monoItemGrid = null;
	public GameObject goFetch = null;
	public GameObject goFetched = null;
	public GameObject goGoTo = null;
}
