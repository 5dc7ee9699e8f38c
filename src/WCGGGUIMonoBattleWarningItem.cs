/*
 * One battle warning entry: its event type, disable and animation-disable times, a radius, an
 * animator, player and unit images named ins and tar, and an info text.
 */
using UnityEngine;
using UnityEngine.UI;
using LitJson;

public class WCGGGUIMonoBattleWarningItem : GarvaFen._AALBasicUIWndMono
{
    public EWCGEventType    eventType;
    public float            disableTime;
    public float            animDisableTime;
    public float            radius;

    public Animator         anim;
    public RawImage         insPlayer;
    public RawImage         tarPlayer;
    public RawImage         insUnit;
    public RawImage         tarUnit;
    public Text             infoText;
}
