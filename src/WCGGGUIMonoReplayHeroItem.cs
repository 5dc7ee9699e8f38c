/*
 * Replay hero entry with icon, frame, gray-out graphics, home level, build and progress widgets, a
 * blood bar with shield, and skill widgets with drag trigger ratios. getStateInfo looks up the
 * state UI for a hero state by scanning stateInfoList.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoReplayHeroItem : _AALBasicUIWndMono
{
    public Animator anim;

    public RawImage rImagIcon;

    public Image imgFrame;

    public List<MaskableGraphic> grayImgList;

    /// <summary>
    /// 消失动画 时间
    /// </summary>
    public float removeAniTime;


    public Image imgHomeLv;

    public GameObject homeLvGo;

    public RawImage imageBuild;

    public Slider opProcess;

    #region 头像 英雄UI状态

    public List<WCGGGUIMonoHeroStateUI> stateInfoList;

    /// <summary>
    /// Scans in order and returns the first entry whose state equals _state, or null when none
    /// matches. Neither stateInfoList nor its entries are checked for null, so both must be set.
    /// </summary>
    public WCGGGUIMonoHeroStateUI getStateInfo(EWCGHeroState _state)
    {
        for (int i = 0; i < stateInfoList.Count; i++)
        {
            if (stateInfoList[i].state == _state)
            {
                return stateInfoList[i];
            }
        }
        return null;
    }

    #endregion

    #region 英雄挂件



    /// <summary>
    /// 血条相关
    /// </summary>
    public RectTransform rectBloodBar;
    public Slider sldBloodBar;
    public Slider sldBlood_shield;


    /// <summary>
    /// 技能相关
    /// </summary>
    //技能
    public GameObject skillGo;
    public Image imgSkill;
    public Image imgEnergyRate;
    public Image imgCDProgress;

    public Text txtUnlockTip;
    public Text txtTime;

    /// <summary>
    /// 拖拽改变技能值宽高度系数
    /// </summary>
    public float dragTriggerWidthRate = 0.1f;
    public float dragTriggerHeightRate = 0.1f;
    #endregion

    public List<MaskableGraphic> heroGrayImgList;
}
