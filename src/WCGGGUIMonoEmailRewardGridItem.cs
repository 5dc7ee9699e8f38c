/*
 * Reward item holding a count text, an image and an animation.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoEmailRewardGridItem : _TALUGUIMonoGridItem {
		public Text RewardItemNum;
		public Image rewardImage;
		
		public Animation rewardAnimation;
}
