/*
 * Reference holders for one activity entry: its activityId, time text, reward button, four object
 * lists for the reward states (can get, not complete, done, cannot join), step rows, URL buttons,
 * a cost grid and a reward grid.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoActivityItemWnd : _AALBasicUIWndMono
{
    [SerializeField]
    public long activityId = 0;

	[SerializeField]
	public Text txtActivityTime = null;

    [SerializeField]
    public GameObject getRewardBtn = null;

    [SerializeField]
    public List< GameObject > canGetReward = null;

    [SerializeField]
    public List< GameObject > noComplete = null;

    [SerializeField]
    public List< GameObject > gotRewardDone = null;

    [SerializeField]
    public List< GameObject > canNotJoin = null;

	[SerializeField]
	public List< WCGActivityStepShow > stepShowGoList = null;

    [SerializeField]
    public List< WCCGGGUIMonoActivityItemURLBtn > urlBtnList = null;

    [SerializeField]
    public WCGGGUIMonoCommonPlayerResGrid monoPlayerResCostGrid = null;

    [SerializeField]
    public WCGGGUIMonoTaskRewardGrid taskRewardGrid = null;
}
