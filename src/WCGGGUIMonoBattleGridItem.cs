/*
 * The base item that the actor, building and hero entries of the battle bar derive from, and the
 * type that _TWCGGGUIMonoBattleGrid constrains its items to. It holds drag trigger rates,
 * animation components, a select button, an icon, cost items, a frame, a drag object, graphics to
 * gray, a remove-animation time, a cancel button and home-level references.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Timers;
using LitJson;

public class WCGGGUIMonoBattleGridItem : GarvaFen._AALBasicUIWndMono
{
    /// <summary>
    /// Both drag trigger rates start at 0.1 from their initializers.
    /// </summary>
    public float dragTriggerWidthRate = 0.1f;
    public float dragTriggerHeightRate = 0.1f;
    public Animator anim;
    public Animation actorAnim;
    public GameObject btnSelect;
    public UnityEngine.UI.RawImage rImagIcon;
    public List<WCGGGUIMonoCommonBattleResItem> costResList;
    public Image imgFrame;
    public GameObject dragOpGo;
    public List<MaskableGraphic> grayImgList;
    public float removeAniTime;
    public GameObject cancelSelectBtn;
    public Image imgHomeLv;
    public GameObject homeLvGo;
}
