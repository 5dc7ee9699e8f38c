/*
 * A drag-cancel item with a cancel button, its rect and an animator.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIMonoDragCancelItem : _AALBasicUIWndMono
{
    public GameObject btnCancel;
    public RectTransform cancelRect;
    public Animator anim;
}
