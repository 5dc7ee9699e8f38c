using UnityEngine;
using UnityEngine.UI;

using GarvaFen;

/// <summary>
/// A single quick-link entry; disableTime and radius default to zero, so they are unset until
/// tuned.
/// </summary>
public class WCGGGUIMonoBattleHyperLinkItem : _AALBasicUIWndMono {

    /// <summary>
    /// 快捷栏事件类型
    /// </summary>
    public EWCGEventType eventType;

    /// <summary>
    /// 点击节点
    /// </summary>
    public GameObject HyperLinkBtn;

    /// <summary>
    /// 不可用倒计时时间
    /// </summary>
    public float disableTime = 0;

    /// <summary>
    /// 半径
    /// </summary>
    public float radius = 0;

    /// <summary>
    /// 广播中的玩家头像   快捷栏
    /// </summary>
    public RawImage insPlayer;
    /// <summary>
    /// Paired with insPlayer: the instigator's and the target's avatars.
    /// </summary>
    public RawImage tarPlayer;

    /// <summary>
    /// 广播中的单位图标   快捷栏
    /// </summary>
    public Image insUnit;
    /// <summary>
    /// Unit icons paired the same way as the avatars: instigator, then target.
    /// </summary>
    public Image tarUnit;

    /// <summary>
    /// 文本信息
    /// </summary>
    public Text infoText;

}
