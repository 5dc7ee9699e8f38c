using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 通用物品
/// </summary>
public class WCGGGUIMonoCommonItem : _TALUGUIMonoGridItem
{
    /// <summary>
    /// Item and hero parts are separate groups; show one per entry.
    /// </summary>
    public GameObject itemGo;
    /// <summary>
    /// 数量文本
    /// </summary>
    public Text txtNum;
    /// <summary>
    /// 纹理
    /// </summary>
    public RawImage texIcon;
    /// <summary>
    /// 图标
    /// </summary>
    public Image icon;
    /// <summary>
    /// 品质框图
    /// </summary>
    public Image quality;
    /// <summary>
    /// 物品名字文本
    /// </summary>
    public Text txtName;
    /// <summary>
    /// 碎片标识
    /// </summary>
    public GameObject goChip;

    /// <summary>
    /// Hero version of the item fields above.
    /// </summary>
    public GameObject heroGo;
    public Text txtHeroNum;
    /// <summary>
    /// 纹理
    /// </summary>
    public RawImage texHeroIcon;
    /// <summary>
    /// 图标
    /// </summary>
    public Image heroIcon;
    /// <summary>
    /// 品质框图
    /// </summary>
    public Image heroQuality;
    /// <summary>
    /// 碎片标识
    /// </summary>
    public GameObject goHeroChip;
    //动画
    public Animator anim;
    //空闲动画时间
    public float animTime;
    /// <summary>
    /// The animation a tile plays for each quality when it is revealed.
    /// </summary>
    public System.Collections.Generic.List<WCGGUICardQualityAnimData> qualityAnimList;

    /// <summary>
    /// The first entry of the quality wins; no entry gives an empty string, so no animation plays.
    /// </summary>
    public string getQualityAnimName(EWCGQuality _quality)
    {
        if (null == qualityAnimList)
        {
            return string.Empty;
        }
        for (int i = 0; i < qualityAnimList.Count; i++)
        {
            if (null != qualityAnimList[i] && qualityAnimList[i].quality == _quality)
            {
                return qualityAnimList[i].animName;
            }
        }
        return string.Empty;
    }
}
