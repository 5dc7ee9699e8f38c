/*
 * A special-hurt tip entry with an animator, a count text and a disable time.
 */
using UnityEngine;
using UnityEngine.UI;
using LitJson;

public class WCGGGUIMonoSpecialHurtTipInfo : GarvaFen._AALBasicUIWndMono
{
    public Animator anim;
    public Text txtSpecialHurtCount;
    public float disableTime;
}
