/*
 * Settlement summon group with name, icon, current and preview score sliders, slider and score
 * texts, full and slider groups, an animation, and durations for the summon and the lerp.
 */
using UnityEngine;
using GarvaFen;
using LitJson;
using UnityEngine.UI;

public class WCGGGUIMonoBattleSettlementSummonGroup : _AALBasicUIWndMono 
{
    public Text txtName;
    public RawImage imgIcon;

    public Slider sldCurScore;
    public Slider sldPreviewScore;

    public Text txtSlide;
    public Text txtScoreNum;

    public GameObject goSlderGroup;
    public GameObject goFullGroup;

    public Animation animGetSummon;

    public float getSummonAnimTime;
    public float lerpTime;
}
