/*
 * Declares two classes without methods; the grid item only holds public references that Unity
 * serializes from the inspector, so each one is set there or by code elsewhere, and an unassigned
 * one compares equal to null.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.WCGResScripts.WCGGUIMono.GGUIMono.CommonUI.TechnologyItem {
	class WCGGGUIMonoCommonTechnologyGridSubItem {
	}
}

public class WCGGGUIMonoCommonTechnologyItem : _TALUGUIMonoGridItem {
	public GameObject selectBtn;
	public Text NameText;
	public Image head;
	public List<GameObject> beLastHideList;
	public List<GameObject> selectShowList;
	public List<GameObject> selectHideList;
	public Slider progressSlider;
	//animator可以播放动画,也可以播放序列帧
	public Animator animator;
	public WCGGGUIMonoBattleTechnologyResGrid technologyResGridMono;
}
