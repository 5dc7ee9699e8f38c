/*
 * Password-check window with a password input and confirm, close and quit buttons.
 */
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoCustomBattleCheckRoomPassWrod : GarvaFen._AALBasicUIWndMono
{
    public InputField inputPassWord;

    public GameObject btnConfirm;

    public GameObject btnClose;

    public GameObject btnQuit;
}
