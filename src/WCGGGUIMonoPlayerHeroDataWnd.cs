/*
 * Per-hero data window with an icon, gray-out graphics, a revive countdown, a state list, health
 * and shield sliders, and skill, energy and cooldown images.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using GarvaFen;
/// <summary>
/// 玩家英雄数据Wnd
/// </summary>
public class WCGGGUIMonoPlayerHeroDataWnd : _AALBasicUIWndMono
{
    public RawImage rImagIcon;
    public List<MaskableGraphic> grayImgList;
    public Image imagHeroIcon;

    public Text reliveCountDownText;
    public List<WCGGGUIMonoHeroStateUI> stateInfoList;

    public GameObject sfx_skillready_go;

    public RectTransform rectBloodBar;
    public Slider sldBloodBar;
    public Slider sldBlood_shield;

    public GameObject skillGo;
    public Image imgSkill;

    public Image imgEnergyRate;
    public Image imgCDProgress;

    /// <summary>
    /// Returns the first stateInfoList entry whose state matches, or null if none does; the list
    /// and its entries must be non-null because neither is checked.
    /// </summary>
    public WCGGGUIMonoHeroStateUI getStateInfo(EWCGHeroState _state)
    {
        for (int i = 0; i < stateInfoList.Count; i++)
        {
            if (stateInfoList[i].state == _state)
                return stateInfoList[i];
        }
        return null;
    }
}
