/*
 * An actor entry of the battle bar that extends the shared grid item. It adds add-actor and drag
 * trigger rates, a human cost, production progress and counts, pending-produce tips, more and less
 * buttons, effect objects, building progress and a display for the number of actors added by
 * dragging.
 */
using GarvaFen;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoBattleGridActorItem : WCGGGUIMonoBattleGridItem
{
    /// <summary>
    /// The initializers give 0.05, 0.2 and 0.05 to the three add-actor rates.
    /// </summary>
    public float triggerAddActorWidthRate = 0.05f;
    public float triggerFristAddActorIntervalRate = 0.2f;
    public float triggerAddActorIntervalRate = 0.05f;
    /// <summary>
    /// This rate has no initializer, so it starts at 0, while the height rate below starts at 0.1.
    /// </summary>
    public float dragActorTriggerWidthRate;
    public float dragActorTriggerHeightRate = 0.1f;
    public GameObject humanCost;
    public WCGGGUIMonoCommonBattleResItem monoHumanCost;
    public GameObject produceProcessGo;
    public UnityEngine.UI.Slider sldProgress;
    public UnityEngine.UI.Text txtArmsNum;
    public UnityEngine.UI.Text txtArmsCount;
    public List<RectTransform> pendingProduceTipList;
    public RectTransform pendingProduceTooMuch;
    public GameObject btnMore;
    public GameObject btnLess;
    public RectTransform rectLessButton;
    public GameObject sfxGo;
    public GameObject selectSfxGo;
    public UnityEngine.UI.Slider sldBuildingBar;
    public GameObject buildingProgress;
    public UnityEngine.UI.Text txtTime;
    public Animator dragAddActorNumShowAni;
    public UnityEngine.UI.Text txtDragAddActorNum;
}
