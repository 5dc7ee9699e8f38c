/*
 * Grid window of head icon items that adds returnBtm and comfirmBtn references.
 */
using GarvaFen;
using UnityEngine;

public class WCGGGUIMonoHeadIconGrid : _TALUGUIMonoGridWnd<WCGGGUIMonoCommonHeadIconItem>
{
	public GameObject returnBtm;

	public GameObject comfirmBtn;
}
