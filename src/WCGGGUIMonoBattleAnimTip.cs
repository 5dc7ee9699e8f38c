/*
 * Widgets for one battle tip: head pictures for the killer and the killed unit, a score logo, and
 * animators for tower, base and ordinary building destruction.
 */
using UnityEngine;
using UnityEngine.UI;

using GarvaFen;

public class WCGGGUIMonoBattleAnimTip : _AALBasicUIWndMono
{ 
    public RawImage killerHeadPic = null;
    public RawImage beKillerHeadPic = null;
    public GameObject scoreLogoImage = null;

    public Animator towerDestroyAnim = null;
    public Animator baseDestroyAnim = null;
    public Animator normalBuildDestroyAnim = null;

    /// <summary>
    /// Hidden in the inspector, so only code sets it.
    /// </summary>
    [HideInInspector]
    public float scoreAnimDisableTime;

    [HideInInspector]
    public float baseAnimDisableTime;

}
