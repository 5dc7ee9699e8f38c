/*
 * Drives a main-menu tab button. After init, a click first marks the tab selected, then passes the
 * clicked object to clickEvent. Selection is shown by scaling the highlight object up and the
 * normal object down. An optional red-tip sub-window is created at init when the view has one, and
 * setRedTip sends it a count. Only the click selects; deselecting is left to callers through
 * setState(false).
 */
using System;
using UnityEngine;
/// <summary>
/// 公共主菜单按钮
/// </summary>
public class WCGGGUIWndCommonTab : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoCommonTab>
{


    private Action<GameObject> _m_dClickEvent;

    private WCGGGUIWndCommonRedTip _m_wRedTip;

    /// <summary>
    /// 公共主菜单按钮
    /// </summary>
    public WCGGGUIWndCommonTab(WCGGGUIMonoCommonTab _wnd) : base(_wnd)
    { }

    #region 属性

    /// <summary>
    /// 点击事件
    /// </summary>
    public System.Action<GameObject> clickEvent
    {
        get { return _m_dClickEvent; }
        set { _m_dClickEvent = value; }
    }
    #endregion
    #region 抽象重载函数

    #region 界面创建，释放相关重载
    protected override void _onDiscard()
    {
        // Dropping the handler on discard stops a released tab from forwarding clicks.
        _m_dClickEvent = null;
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
    #endregion

    protected override void _onWndInitDone()
    {
        if(wnd.redTip != null)
        {
            _m_wRedTip = new WCGGGUIWndCommonRedTip(wnd.redTip);
        }

        GarvaFen.ALUGUICommon.combineBtnClick(wnd.clickBtn,_onBtnClicked);
    }


    #endregion
    #region 事件响应

    private void _onBtnClicked(GameObject _btn)
    {
        // State is set before the handler runs, so a handler that deselects other tabs sees this
        // one already highlighted.
        setState(true);
        if(_m_dClickEvent != null)
        {
            _m_dClickEvent(_btn);
        }
    }
    #endregion
    #region 设置状态
    public void setState(bool _isSelected)
    {
        if(wnd.normal != null)
        {
            // Scale 0 hides and 1 shows, so setState(true) gives normal 0 and highlight 1; either
            // object may be missing from the view.
            GarvaFen.ALUGUICommon.setUIObjScale(wnd.normal, _isSelected ? 0 : 1);
        }

        if (wnd.highlight != null)
        {
            GarvaFen.ALUGUICommon.setUIObjScale(wnd.highlight, _isSelected ? 1 : 0);
        }
    }
    #endregion

    #region 设置红点
    public void setRedTip(int _tipNum)
    {
        // Without a redTip on the view, no sub-window exists and counts are dropped.
        if(_m_wRedTip !=null)
        {
            _m_wRedTip.showRedTipNum(_tipNum);
        }
    }
    #endregion
}
