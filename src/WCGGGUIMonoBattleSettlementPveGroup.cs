/*
 * PVE settlement group with close, replay, next level and next chapter buttons, a chapter lock
 * object and unlock text.
 */
using UnityEngine;
using GarvaFen;
using LitJson;
using UnityEngine.UI;

public class WCGGGUIMonoBattleSettlementPveGroup : _AALBasicUIWndMono 
{
    public GameObject btnClose;
    public GameObject btnPlayAgain;
    public GameObject btnNextLevel;
    public GameObject btnNextChapter;
    public GameObject goNextChpaterLock;
    public Text txtUnlockLevel;
}
