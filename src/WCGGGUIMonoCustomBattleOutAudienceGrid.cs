using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

/// <summary>
/// 外面玩家进来包括自己时候，观察席的玩家
/// </summary>
public class WCGGGUIMonoCustomBattleOutAudienceGrid : GarvaFen._TALUGUIMonoContainerWnd<WCGGGUIMonoCustomBattleOutAudienceItem>
{
    /// <summary>
    /// 观众数量
    /// </summary>
    public Text audiencePlayerNumText;
}

/// <summary>
/// 外面玩家进来包括自己时候，观察席的玩家
/// </summary>
public class WCGGGUIMonoCustomBattleOutAudienceItem : GarvaFen._TALUGUIMonoGridItem
{
    /// <summary>
    /// Single click target for the whole seat.
    /// </summary>
    public GameObject ClickBtn;
    //玩家头像
    public RawImage head;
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
    /// Objects shown only when the seat belongs to the local player.
    /// </summary>
    public List<GameObject> selfPlayerShowList;
    /// <summary>
    /// 玩家是否准备了
    /// </summary>
    public List<GameObject> PlayerReadyShowList;
    /// <summary>
    /// 玩家是掉线了(也是TOY机器人，TOY机器人始终在线）
    /// </summary>
    public List<GameObject> PlayerOffLineShowList;

    /// <summary>
    /// Counterpart of PlayerReadyShowList. allShowList below gathers every state object so all of
    /// them can be reset at once.
    /// </summary>
    public List<GameObject> playerNotReadyShowList;
    /// <summary>
    /// 全部玩家状态物体列表
    /// </summary>
    public List<GameObject> allShowList;
}
