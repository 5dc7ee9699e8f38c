/*
 * Inspector-bound widget with sprite and color lists and two Text fields for FPS and ping; its
 * static properties return a fixed asset path and object name.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoFpsAndPing : _AALBasicUIWndMono
{
    public List<SpriteRenderer> spriteList;
    public List<Color> textColor;
	
	public Text fpsText;
	public Text pingText;

	static public string assetPath
	{
		get
		{
			return "gui/game_gui";
		}
	}

	static public string objName
	{
		get
		{
			return "win_battle_FpsAndPing";
		}
	}
}
