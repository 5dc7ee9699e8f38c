/*
 * Shared base of three friend item kinds, holding an animator, an animation, a float animTime, a
 * player icon and a state text.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoFriendBaseItem : _TALUGUIMonoGridItem {
    public Animator animator;
    public Animation anim;
	public float animTime;
    public WCGGGUIMonoPlayerIcon monoPlayerIcon;
    public Text txtPlayerState;
}
