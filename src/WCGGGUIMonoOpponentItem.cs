/*
 * One opponent entry: icon, player name, guild image and name, score text, and ready and self
 * toggle rects.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoOpponentItem : _AALBasicUIWndMono
{
    public RawImage imgIcon;
    public Text txtPlayerName;

    public Image imgGuidl;
    public Text txtGuildName;

    public Text txtScore;
    public RectTransform readyToggle;
    public RectTransform selfToggle;
}
