using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 自定义房间观察区玩家选项
/// </summary>
public class WCGGGUIMonoCustomBattleAudienceItem : GarvaFen._TALUGUIMonoGridItem
{
    /// <summary>
    /// Per-seat actions; whether each is shown is driven by the can-kick and can-exchange lists.
    /// </summary>
    public GameObject exchangeBtn;
    public GameObject seatBtn;
    public GameObject kickBtn;
    //玩家名字
    public Text NameText;
    //玩家头像
    public RawImage head;
    //玩家准备好了
    public GameObject readyGo;
    /// <summary>
    /// 玩家位置无人时显示
    /// </summary>
    public List<GameObject> nullPlayerShowList;

    /// <summary>
    /// 玩家位置为空，只有观众时显示
    /// </summary>
    public List<GameObject> nullPlayerAndCanNotObShowList;

    /// <summary>
    /// 有玩家显示
    /// </summary>
    public List<GameObject> playerShowList;

    /// <summary>
    /// 能显示踢人按钮
    /// </summary>
    public List<GameObject> canKickShowList;

    /// <summary>
    /// Objects shown when this seat may swap places with the local player.
    /// </summary>
    public List<GameObject> canExchangeShowList;

    /// <summary>
    /// 玩家是否准备了
    /// </summary>
    public List<GameObject> PlayerReadyShowList;

    /// <summary>
    /// 玩家是掉线了
    /// </summary>
    public List<GameObject> PlayerOffLineShowList;

    /// <summary>
    /// Counterpart of PlayerReadyShowList, for a seated player who is not yet ready.
    /// </summary>
    public List<GameObject> playerNotReadyShowList;
}
