/*
 * Reward mail detail panel with close and confirm buttons, title and body texts, object lists for
 * the claimed and unclaimed states and a reward item grid.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoRewardEmailDetail : _AALBasicUIWndMono {
    //关闭按钮
    public GameObject closeBtn;
    public GameObject ConfirmBtn;
    public Text titleText;
    public Text emailInfoText;

    //是否领取
    public List<GameObject> rewardGetGoList;
    public List<GameObject> rewardNotGeGoList;
	public WCGGGUIMonoCommonItemGrid emailRewardItemMono;

}
