/*
 * Grid item for one task row: icon, name, description, progress and reward grid. It has replace,
 * get-reward and go-to buttons and a received mark. Completion uses an animation with a delay, a
 * burst point and particles.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIMonoTaskItem : _TALUGUIMonoGridItem
{
    public UnityEngine.UI.Image icon;

    public UnityEngine.UI.Text txtTaskName;

    public UnityEngine.UI.Text txtTaskDesc;

    public UnityEngine.UI.Text txtProgress;

    public WCGGGUIMonoTaskRewardGrid monoRewardItemGrid;

    public GameObject btnReplace;

    public RectTransform taskDoneBurstPoint;
    public Animation taskAnimation;
    public float taskAnimDelay;

    public GameObject btnGetReward;
    public GameObject goReceivedMark;
    public GameObject btnGoTo;
    public WCGGGUIMonoBaseParticle particleMono;
}
