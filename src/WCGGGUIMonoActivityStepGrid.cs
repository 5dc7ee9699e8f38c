/*
 * Reference holders for an activity step grid and its items; each item mirrors the activity
 * entry's four reward-state object lists and adds name and description texts, reward and go-to
 * buttons, a reward grid and a cost grid.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoActivityStepGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoActivityStepItem>
{
}

public class WCGGGUIMonoActivityStepItem : _AALBasicUIWndMono
{
	[SerializeField]
    public Text txtName = null;

    [SerializeField]
    public Text txtDesc = null;

    [SerializeField]
    public GameObject getRewardBtn = null;

    [SerializeField]
    public GameObject goToBtn = null;

    [SerializeField]
    public List< GameObject > canGetReward = null;

    [SerializeField]
    public List< GameObject > noComplete = null;

    [SerializeField]
    public List< GameObject > gotRewardDone = null;

    [SerializeField]
    public List< GameObject > canNotJoin = null;

	[SerializeField]
	public WCGGGUIMonoTaskRewardGrid monoRewardGrid = null;
	
	[SerializeField]
	public WCGGGUIMonoCommonPlayerResGrid monoPlayerResCostGrid = null;
}
