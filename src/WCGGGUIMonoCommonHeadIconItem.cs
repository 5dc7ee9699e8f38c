/*
 * Grid item holding a btnSelect button, an Animation, a RawImage and two GameObject lists,
 * selectShowGo and beUseShowGo.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoCommonHeadIconItem : _TALUGUIMonoGridItem
{
	public GameObject btnSelect;

	public Animation IconAnimation;

	public List<GameObject> selectShowGo;

	public List<GameObject> beUseShowGo;

	public RawImage imgArms;
}
