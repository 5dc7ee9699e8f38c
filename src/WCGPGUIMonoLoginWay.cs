/*
 * Login way window with return, visitor, btnMJAccount and btnMoreWay buttons; assetPath and
 * objName are static read-only strings.
 */
using GarvaFen;
using UnityEngine;

public class WCGPGUIMonoLoginWay : _AALBasicUIWndMono
{
	public static string assetPath { get; } = "gui/plat_gui";

	public static string objName { get; } = "win_login_way";

	public GameObject btnReturn;

	public GameObject btnVisitor;

	public GameObject btnMJAccount;

	public GameObject btnMoreWay;
}
