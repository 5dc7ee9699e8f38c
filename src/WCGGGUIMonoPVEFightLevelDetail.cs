/*
 * Level detail panel whose fields are serialized scene references, including a reward item grid
 * beside the texts, buttons and picture.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoPVEFightLevelDetail : _AALBasicUIWndMono {
    //关卡标题
    public Text levelNameText;
    //关卡简介
    public Text levelDetailIntorduce;
    //确认按钮
    public GameObject comfirmBtn;
	//关闭详细界面按钮
    public GameObject closeBtn;
    //关卡情景图
    public RawImage levelDetailTexture;

	public WCGGGUIMonoCommonItemGrid pveLevelRewardGridMono;
}
