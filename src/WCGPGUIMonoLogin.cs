/*
 * Login window with userName and passWord InputFields and enter, register and back buttons; its
 * static assetPath is gui/plat_gui.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGPGUIMonoLogin : _AALBasicUIWndMono
{
	public static string assetPath { get; } = "gui/plat_gui";

	public static string objName { get; } = "win_login";

	public InputField userName;

	public InputField passWord;

	public GameObject enterBtn;

	public GameObject registerBtn;

	public GameObject backBtn;
}
