/*
 * Reward grid item exposing name and number texts, icon and quality images, an Animator with an
 * animTime float, and goCardChip.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoPVELevelRewardItem : _TALUGUIMonoGridItem
{
	public Text txtNum;

	public RawImage texIcon;

	public Image icon;

	public Image quality;

	public Text txtName;

	public Animator anim;

	public float animTime;

	public GameObject goCardChip;
}
