/*
 * Live entry with time texts, a play button, object lists for watched and unwatched states and
 * player info grids for the left and right side; it derives from the window base, not the grid
 * item base.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoLiveGridItem : _AALBasicUIWndMono {
	//进行时间
    public Text leftTime;
    //总时间
    public Text playTime;
    //观看按钮
    public GameObject playBtn;

	public List<GameObject> alreadyWatchShowsGoList;
	public List<GameObject> notWatchShowsGoList;

	public WCGGGUIMonoLivePlayerInfoGrid leftPalyerGridInfo;
	public WCGGGUIMonoLivePlayerInfoGrid rightPalyerGridInfo;
}
