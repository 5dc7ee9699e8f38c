using UnityEngine;

using UnityEngine.UI;
using System.Collections.Generic;
using GarvaFen;

/// <summary>
/// 阵营替换兵种项
/// </summary>
public class WCGGGUIMonoCommonActorItem : _TALUGUIMonoGridItem
{
    /// <summary>
    /// Shared item for cards and arms; cardLevelText means a lock for cards and a level for arms.
    /// </summary>
    public GameObject btnSelect;
    public GameObject btnDrag;
    public RawImage imgArms;

    public Image imgQuality;
    public Image imgBg;
    public Text actorName;
    public Text txtID;
	
	/// <summary>
	/// Resource costs; humancost is shown separately.
	/// </summary>
	public List<WCGGGUIMonoCommonBattleResItem> costResList;
    public GameObject humancost;
    public Text txtHumancost;

	public GameObject btnDetail;
	
    public Image imgHomeLv;
	
	public GameObject homeLvGo;
    /// <summary>
    /// Marks an item already in the lineup.
    /// </summary>
    public GameObject joinLineupGo;


    /// <summary>
    /// Shown when the item cannot be chosen.
    /// </summary>
    public GameObject disableGo;

    /*
     * 从卡牌图鉴迁过来的表现
     * 区分：卡牌 level值代表锁
     *       兵种 level值代表级数
     */
    /// <summary>
    /// 卡牌/兵种状态显示文本
    /// </summary>
    public Text cardLevelText;
    /// <summary>
    /// 卡牌/兵种编队、预备队时候需要隐藏的rect group
	/// 【卡牌转移到packageMono由改名动态覆盖，兵种目前放在其他窗口里无需处理】
	/// 【类型：CanvasGroup 】
    /// </summary>
    public List<RectTransform> cardCanvansGroupList;
    /// <summary>
    /// 卡牌/兵种图鉴时候需要隐藏的canvas group
	/// 【卡牌转移到packageMono由改名动态覆盖，兵种目前放在其他窗口里无需处理】
	/// 【类型：CanvasGroup 】
    /// </summary>
    public List<RectTransform> chipCanvansGroupList;

    /// <summary>
    /// 卡牌/兵种剩余可使用次数
    /// </summary>
    public Text txtLeftUseTimes;
    /// <summary>
    /// 卡牌/兵种碎片拥有数量
    /// </summary>
    public Slider sldChipProgress;
    /// <summary>
    /// 卡牌/兵种碎片拥有文本
    /// </summary>
    public Text txtChipProgress;

    /// <summary>
    /// 是否可合成的冒泡
    /// </summary>
    public RectTransform rectCanCombineMark;

    /// <summary>
    /// 卡牌可用次数为0或无可用次数卡的冒泡
    /// </summary>
    public RectTransform rectNoUseTimeCardMark;
}
