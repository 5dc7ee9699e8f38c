/*
 * Groups one opponent's player icon, grade icon and race icon image.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoBaseOpponent : _AALBasicUIWndMono
{
    public WCGGGUIMonoPlayerIcon monoPlayerIcon;
    public WCGGGUIMonoGradeIcon monoGradeIcon;
    public Image imgRaceIcon;
}
