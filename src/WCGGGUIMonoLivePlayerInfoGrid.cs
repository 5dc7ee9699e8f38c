/*
 * Container of player info items with a score text.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoLivePlayerInfoGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoLivePlayerInfo>  {
	public Text ScoreText; 
}
