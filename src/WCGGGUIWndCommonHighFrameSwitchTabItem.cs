/*
 * One tab in a high-frame-rate switch. The select button click passes this tab to clickDelegate,
 * setSelected sets its toggle, and Open reports the flag held by the mono window.
 */
using GarvaFen;

using UnityEngine;

public class WCGGGUIWndCommonHighFrameSwitchTabItem : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoCommonHighFrameSwitchTabItem>
{
    private System.Action<WCGGGUIWndCommonHighFrameSwitchTabItem> _m_dClickDelegate;

    public WCGGGUIWndCommonHighFrameSwitchTabItem(WCGGGUIMonoCommonHighFrameSwitchTabItem _wnd) : base(_wnd)
    {
        _m_dClickDelegate = null;
    }

    #region Property
    public bool Open
    {
        get{
            // Returns false when no mono window is attached.
            return wnd == null ? false : wnd.open;
        }
    }

    public System.Action<WCGGGUIWndCommonHighFrameSwitchTabItem> clickDelegate
    {
        get{
            return _m_dClickDelegate;
        }
        set{
            _m_dClickDelegate = value;
        }
    }
    #endregion

    #region Overrides
    protected override void _onShowWnd()
    {
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
    }

    protected override void _onDiscard()
    {
        // Clears the listener on discard, so this tab keeps no reference to it.
        _m_dClickDelegate = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            // Returns before binding when the window is missing, which leaves the button inert.
            return;
        }

        ALUGUICommon.combineBtnClick(wnd.btnSelect, _onClickSelectButton);
    }
    #endregion

    public void setSelected(bool _isSelect)
    {
        if (null == wnd)
        {
            return;
        }

        // Tabs without a toggle are left alone.
        if (null != wnd.tgeSelect)
        {
            wnd.tgeSelect.isOn = _isSelect;
        }
    }

    private void _onClickSelectButton(GameObject _go)
    {
        if (null != _m_dClickDelegate)
        {
            _m_dClickDelegate.Invoke(this);
        }
    }
}
