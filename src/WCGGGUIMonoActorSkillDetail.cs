/*
 * Holds Unity UI references for a skill detail window (description, active skill icon and text,
 * condition, window rect, close button), plus static asset path and object name strings.
 */
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoActorSkillDetail : GarvaFen._AALBasicUIWndMono
{
	public Text txtDesc;
	public Image imgActiveSkill;
	public Text txtActiveSkill;
	public Text txtCondition;
	public RectTransform rectWindow;
	public GameObject btnClose;

	public static string assetPath { get{ return "gui/game_gui.unity3d"; } }
	public static string objName { get{ return "win_cardskill_detail"; } }
}
