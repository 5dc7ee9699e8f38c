/*
 * Represents one notice tip placed on the minimap. At init it copies the mono's jump flag and
 * region range. Callers position it with setUIPositon and read the stored values back, and
 * releaseTip hands the tip to whatever callback was assigned to PushTipItemDelegate. Reset and
 * discard both clear that callback, so a release after either does nothing until a new one is
 * assigned. Animation play and stop go straight to the mono's animation component.
 */
using System;
using UnityEngine;

/*
 * 结构和MVC思想，View负责显示，从Model获取数据，但不控制</br>
 * Controoler负责响应操作,更新Model(数据)</br>
 * Model负责数据存储及计算
 */
public class WCGGGUIWndBattleMiniMapNotice : GarvaFen._ATALBasicUISubWnd<WCGGGUIMonoBattleMiniMapNotice>
{
    #region members
    /// <summary>
    /// Tip自动释放回调
    /// </summary>
    private System.Action<WCGGGUIWndBattleMiniMapNotice> _m_aPushTipItemDelegate;

    /// <summary>
    /// Icon在地图中的坐标
    /// </summary>
    private Vector2 _m_vPosition;

    /// <summary>
    /// Tip文字区域（不是Tip整体）是否跳出地图
    /// </summary>
    private bool _m_bIsJumpTipRegion = false;

    /// <summary>
    /// 区域数据，Notice文本区域的最大长度
    /// </summary>
    private float _m_fRegionRange;
    #endregion

    #region construct and destruct
    public WCGGGUIWndBattleMiniMapNotice(WCGGGUIMonoBattleMiniMapNotice _wnd) : base(_wnd) { }
    #endregion

    #region

    /// <summary>
    /// Assigned by the owner; releaseTip invokes it with this tip as its argument.
    /// </summary>
    public System.Action<WCGGGUIWndBattleMiniMapNotice> PushTipItemDelegate
    {
        get
        {
            return _m_aPushTipItemDelegate;
        }

        set
        {
            _m_aPushTipItemDelegate = value;
        }
    }

    protected override void _onShowWnd()
    {
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
        _m_aPushTipItemDelegate = null;
    }

    protected override void _onDiscard()
    {
        _m_aPushTipItemDelegate = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        // Copied once here; later changes on the mono are not seen by getIsJump or getTipRange.
        _m_bIsJumpTipRegion = wnd.isJumpTipRegion;
        _m_fRegionRange = wnd.regionRange;
    }

    /// <summary>
    /// 获取Icon在地图中的坐标,用于播放动画时重新定位图标
    /// </summary>
    /// <returns></returns>
    public Vector2 getUIPos()
    {
        // Returns the last value passed to setUIPositon, or the zero vector if none was set.
        return _m_vPosition;
    }

    public bool getIsJump()
    {
        return _m_bIsJumpTipRegion;
    }

    public float getTipRange()
    {
        return _m_fRegionRange;
    }

    /// <summary>
    /// 释放Tip
    /// </summary>
    public void releaseTip()
    {
        if (null != _m_aPushTipItemDelegate)
        {
            _m_aPushTipItemDelegate(this);
        }
    }

    public void setUIPositon(Vector2 _position)
    {
        // Stored alongside moving the game object, so getUIPos reports the placement the caller
        // asked for.
        _m_vPosition = _position;
        GarvaFen.ALUGUICommon.setUIPos(getGameObj(), _position);
    }

    /// <summary>
    /// 地标提示播放动画
    /// </summary>
    /// <param name="_show">true,播放;false,结束</param>
    public void animationPlay(bool _show)
    {
        // A missing mono or animation turns both play and stop into no-ops.
        if (wnd == null || wnd.anim == null)
        {
            return;
        }

        if (_show)
        {
            this.wnd.anim.Play();
        }
        else
        {
            wnd.anim.Stop();
        }
    }
    #endregion
}
