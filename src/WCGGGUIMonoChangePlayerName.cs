/*
 * Holds public component references for a rename panel: close, random and comfirmBtn buttons, a
 * userName InputField, texts, an Animation and a currency Image.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoChangePlayerName : _AALBasicUIWndMono
{
	public GameObject closeBtn;

	public Text changeNameText;

	public GameObject randomBtn;

	public Text changeNameTipsText;

	public InputField userName;

	public Animation reNameAnimation;

	public GameObject comfirmBtn;

	public Image currencyImage;
}
