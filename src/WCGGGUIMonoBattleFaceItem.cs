/*
 * Grid item holding a face transform and an appearance animation.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoBattleFaceItem : _TALUGUIMonoGridItem {
	public RectTransform rectFace;
	public Animation animAppear;
}
