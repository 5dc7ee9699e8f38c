/*
 * Replay actor entry: an animator, an icon, an arms count text and a removal animation time.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoReplayActorItem : _AALBasicUIWndMono
{
    public Animator anim;

    public RawImage rImagIcon;

    public Text txtArmsNum;

    /// <summary>
    /// 消失动画 时间
    /// </summary>
    public float removeAniTime;
}
