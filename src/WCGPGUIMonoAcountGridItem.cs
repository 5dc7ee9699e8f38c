/*
 * Account grid item with btnAcount and btnDel buttons and a txtAcount Text.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGPGUIMonoAcountGridItem : _TALUGUIMonoGridItem
{
	public GameObject btnAcount;

	public GameObject btnDel;

	public Text txtAcount;
}
