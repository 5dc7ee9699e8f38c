/*
 * Window component exposing one Animation reference for a grade star.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIMonoGradeStar : _AALBasicUIWndMono
{
    public Animation anim;
}
