/*
 * Holds public references for one opened card: a turn button, an animator, the turn animation
 * length, icon, quality image, count text and a first-unlock marker.
 */
using UnityEngine;

using GarvaFen;

/// <summary>
///  开宝箱的卡牌
/// </summary>
public class WCGGGUIMonoSummonOpenCard : GarvaFen.ALBasicSubPrefabMono
{
    public GameObject btnTurn; //翻卡

    public Animator anim;

    public float duration_anim_turn;//卡牌翻转动画时长

    public UnityEngine.UI.RawImage imgIcon;
    public UnityEngine.UI.Image imgQuality;
    public UnityEngine.UI.Text txtNum;

    public GameObject goFirstUnlock;

}
