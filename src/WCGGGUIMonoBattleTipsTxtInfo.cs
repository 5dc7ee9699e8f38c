/*
 * One tip text entry with an animation, a text and a disable time.
 */
using UnityEngine;
using UnityEngine.UI;
using LitJson;

public class WCGGGUIMonoBattleTipsTxtInfo : GarvaFen._AALBasicUIWndMono
{
    public Animation    anim;
    public Text         text;
    public float disableTime;
}
