/*
 * Derived dungeon item that adds single and team buttons and a click Animator.
 */
using UnityEngine;

public class WCGGGUIMonoPVPDungeonItem : WCGGGUIMonoBaseDungeonItem
{
    public GameObject btn_single;
    public GameObject btn_team;
    public Animator click_anim;
}
