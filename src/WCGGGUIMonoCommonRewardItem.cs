/*
 * Reward grid item holding a count text, a picture and a name label.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoCommonRewardItem : _TALUGUIMonoGridItem {
	public Text rewardNumText;
	public RawImage rewardPic;
	public Text rewardName;
}
