/*
 * Bind grid item with a login icon Image, a name Text and a login button.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoSDKBindGridItem : _TALUGUIMonoGridItem
{
	public Image imgLoginIcon;

	public Text txtName;

	public GameObject btnLogin;
}
