/*
 * Represents one bag category tab. A click passes this tab to every registered handler,
 * setToggleState swaps the normal and highlight visuals, and refreshRedTip asks the bag red-tip
 * manager for the count that belongs to this tab's category. Init-done binds the button, starts
 * the red tip at 0 and leaves the tab unselected.
 */
using System;
using UnityEngine;

/// <summary>
/// 背包分页标签
/// </summary>
public class WCGGGUIWndBagTab : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoBagTab>
{
    /// <summary>
    /// A multicast delegate that builds up every handler passed to regClickEvent.
    /// </summary>
    private Action<WCGGGUIWndBagTab> _m_dClickEvent;
    private WCGGGUIWndCommonRedTip _m_wRedTip;

    public WCGGGUIWndBagTab(WCGGGUIMonoBagTab _wnd) : base(_wnd) { }

    protected override void _onDiscard()
    {
        // Dropping the handlers prevents clicks after discard from reaching any owner.
        this._m_dClickEvent = null;
    }

    protected override void _onHideWnd()
    {

    }

    protected override void _onReset()
    {

    }

    protected override void _onShowWnd()
    {

    }

    protected override void _onWndInitDone()
    {
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.btn, this._onTabClick);

        // 红点
        if (null != wnd.redTip)
        {
            this._m_wRedTip = new WCGGGUIWndCommonRedTip(wnd.redTip);
            this._m_wRedTip.showRedTipNum(0);
        }

        // Each tab starts unselected, and the owner highlights the active one.
        setToggleState(false);
    }


    /// <summary>
    /// tab点击
    /// </summary>
    /// <param name="_btn"></param>
    private void _onTabClick(GameObject _btn)
    {
        if (null != this._m_dClickEvent) { this._m_dClickEvent(this); }
    }
    //true 被选中 false 未被选中
    public void setToggleState(bool _isSelected)
    {
        if (null != wnd.normal)
        {
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.normal, !_isSelected);
        }

        if (null != wnd.highlight)
        {
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.highlight, _isSelected);
        }
    }

    public void regClickEvent(Action<WCGGGUIWndBagTab> _event)
    {
        if (null == _event) { return; }
        // A null handler is ignored. Registering the same handler twice makes it run twice for
        // each click.
        if (null == this._m_dClickEvent) { this._m_dClickEvent = _event; }
        else { this._m_dClickEvent += _event; }
    }

    public void refreshRedTip()
    {
        if (null == wnd || null == this._m_wRedTip)
        {
            return;
        }

        // The count comes from the red-tip manager, keyed by this tab's category value on the
        // mono.
        int _num = WCGSingleton<WCGBagRedTipMgr>.instance.getTabRedTipNum(wnd.classif);
        this._m_wRedTip.showRedTipNum(_num);
    }
}
