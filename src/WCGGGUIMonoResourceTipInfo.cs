/*
 * A resource tip entry with an animator, one resource item and a disable time.
 */
using UnityEngine;
using UnityEngine.UI;
using LitJson;

public class WCGGGUIMonoResourceTipInfo : GarvaFen._AALBasicUIWndMono
{
    public Animator anim;
    public WCGGGUIMonoCommonBattleResItem monoResItem;
    public float disableTime;
}
