/*
 * Holds the parts of one blood bar: health and shield sliders, level text, an SP slider with its
 * object and an int per SP grid, a rank image and portrait images.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

/// <summary>
/// BattleBlood.prefab的子元素
/// 血条
/// </summary>
public class WCGGGUIMonoBloodBar : _AALBasicUIWndMono
{
    public Slider sldBlood;
    public Slider sldBlood_shield;

    public Text txtLevel;
    public GameObject spBarGo;
    public int perGridSp;

#region 头像
        /// <summary>
        /// 血条头像存在小图和正常图两种规格的预制体,小图调用RawImage显示
        /// </summary>
        public RawImage targetImage;
#endregion

    #region 显示SP
    public Slider sldSP;//血条SP
    public Image imgMilitaryRank;//英雄军衔
    public GameObject millitaryRankGo;//军衔go
    #endregion

    public Image iconImage;
}
