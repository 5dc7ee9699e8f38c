using UnityEngine;

using UnityEngine.UI;
using System.Collections.Generic;
using GarvaFen;

/// <summary>
/// 卡牌图鉴条目
/// </summary>
public class WCGGGUIMonoCardAtlasItem : _TALUGUIMonoGridItem
{
    /// <summary>
    /// 卡牌对象显示
    /// </summary>
    public WCGGGUIMonoBaseActorItem monoBaseActor;
    /// <summary>
    /// 选中高亮
    /// </summary>
    public GameObject btnSelect;
    /// <summary>
    /// 选中标记: shown while the card is the selected one in a card pick list
    /// </summary>
    public GameObject selectMark;
    /// <summary>
    /// 剩余次数文本
    /// </summary>
    public Text txtLeftUseTimes;
    /// <summary>
    /// 碎片进度条
    /// </summary>
    public Slider sldChipProgress;
    /// <summary>
    /// 碎片进度文本
    /// </summary>
    public Text txtChipProgress;

    /// <summary>
    /// 卡牌升级倒计时文本
    /// </summary>
    public Text cardUpCountDownText;

    /// <summary>
    /// 卡牌级数文本
    /// </summary>
    public Text txtCardProgress;

    /// <summary>
    /// 卡牌进度条
    /// </summary>
    public Slider sldCardProgress;

    /// <summary>
    /// 卡牌加速升级按钮
    /// </summary>
    public GameObject CardUpspeedUpBtn;

    /// <summary>
    /// Progress of a running card upgrade, separate from sldCardProgress.
    /// </summary>
    public Slider sldCardUpProgress;
    /// <summary>
    /// 卡牌升级按钮
    /// </summary>
    public GameObject CardUpBtn;

    /// <summary>
    /// 卡牌状态在CardUpBtn上显示
    /// </summary>
    public Text cardLevelText;

    /// <summary>
    /// 状态显示
    /// </summary>
    public List<WCGGGUIMonoCardInfoItemStateInfo> cardStateInfoList;
    /// <summary>
    /// Returns the first entry whose state matches, or null when none does; callers must handle
    /// null.
    /// </summary>
    public WCGGGUIMonoCardInfoItemStateInfo getCardItemStateInfo(EWCGCradItemState _state)
    {
        // Linear scan; list order decides which entry wins on duplicate states.
        for (int i = 0; i < cardStateInfoList.Count;++i )
        {
            if(cardStateInfoList[i].state == _state)
            {
                return cardStateInfoList[i];
            }
        }
        return null;
    }
}
