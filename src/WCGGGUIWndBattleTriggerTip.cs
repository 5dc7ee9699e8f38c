/*
 * Represents one trigger text tip on the battle screen. Init copies the mono's region range and
 * sets the jump flag. Callers place the tip with setUIPos and read the stored values back, and
 * releaseTip hands the tip to the callback assigned to PushTipItemDelegate. Reset and discard
 * clear that callback, so a release after either does nothing. Play and stop calls go straight to
 * the mono's animation component.
 */
using System;
using UnityEngine;

/// <summary>
/// 美术技术能触发文本
/// </summary>
public class WCGGGUIWndBattleTriggerTip
        : GarvaFen._ATALBasicUISubWnd<WCGGGUIMonoBattleTriggerTip>
{
    #region members
    /// <summary>
    /// Tip自动释放回调
    /// </summary>
    private System.Action<WCGGGUIWndBattleTriggerTip> _m_aPushTipItemDelegate;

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
    public WCGGGUIWndBattleTriggerTip(WCGGGUIMonoBattleTriggerTip _wnd) : base(_wnd) { }
    #endregion

    /// <summary>
    /// Invoked with this tip by releaseTip; cleared on reset and discard.
    /// </summary>
    public System.Action<WCGGGUIWndBattleTriggerTip> PushTipItemDelegate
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

    #region implement virtual methods of GarvaFen._ALBasicUIWnd
    protected override void _onShowWnd()
    { }

    protected override void _onHideWnd()
    { }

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

        _m_bIsJumpTipRegion = wnd.isJumpTipRegion;
        _m_fRegionRange = wnd.regionRange;
        // After init the jump flag is true whatever the mono holds, so getIsJump reports true once
        // init has run.
        _m_bIsJumpTipRegion = true;
    }
    #endregion

    #region public methods
    /// <summary>
    /// 获取Icon在地图中的坐标,用于播放动画时重新定位图标
    /// </summary>
    /// <returns></returns>
    public Vector2 getUIPos()
    {
        // Last position passed to setUIPos, or zero before the first call.
        return this._m_vPosition;
    }

    public bool getIsJump()
    {
        return this._m_bIsJumpTipRegion;
    }

    public float getTipRange()
    {
        return this._m_fRegionRange;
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

    public void setUIPos(Vector2 _pos)
    {
        // The game object is moved and the position stored together, so getUIPos returns the new
        // value once this returns.
        GarvaFen.ALUGUICommon.setUIPos(getGameObj(), _pos);
        this._m_vPosition = _pos;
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
