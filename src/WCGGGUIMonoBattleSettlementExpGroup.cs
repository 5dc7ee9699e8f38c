/*
 * Settlement experience group holding a player icon, current and added experience sliders,
 * experience, level and guild texts, an up arrow, and timing values for the level-up animation and
 * experience interpolation.
 */
using UnityEngine;
using GarvaFen;
using LitJson;
using UnityEngine.UI;

public class WCGGGUIMonoBattleSettlementExpGroup : _AALBasicUIWndMono 
{
    public WCGGGUIMonoPlayerIcon monoPlayerIcon;
	public Slider sldPlayerExp;
	public Slider sldPlayerAddExp;
	public Animation anim;
	public Text textPlayerExp;
	public Text textPlayerLevel;
    public Text textSrcExp;
    public Text textGuildPlus;
    public GameObject upArrow;

    public float level_up_anim_time;
    public float exp_lerp_time;
    
    public GameObject goExpWeekMaxTouchTip;
}
