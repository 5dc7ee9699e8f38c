/*
 * Container for arena failure items that adds one Animation reference.
 */
using GarvaFen;
using UnityEngine.UI;
using UnityEngine;

public class WCGGGUIMonoEquitableArenaFailGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoEquitableArenaFailItem>
{
   public Animation        anim;               //动画

};
