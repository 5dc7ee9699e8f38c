/*
 * Represents one audio-switch tab. Init binds the select button so that a click passes this tab to
 * the caller's clickDelegate. setSelected drives the toggle, and Open reads the flag stored on the
 * mono window.
 */
using GarvaFen;

using UnityEngine;

public class WCGGGUIWndCommonAudioSwitchTabItem : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoCommonAudioSwitchTabItem>
{
    private System.Action<WCGGGUIWndCommonAudioSwitchTabItem> _m_dClickDelegate;

    public WCGGGUIWndCommonAudioSwitchTabItem(WCGGGUIMonoCommonAudioSwitchTabItem _wnd) : base(_wnd)
    {
        _m_dClickDelegate = null;
    }
    
    #region Property
    public bool Open
    {
        get{
            // Reports false when no mono window is attached, rather than dereferencing it.
            return wnd == null ? false : wnd.open;
        }
    }
    
    public System.Action<WCGGGUIWndCommonAudioSwitchTabItem> clickDelegate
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
        // Clearing the delegate on discard releases the listener, so a discarded tab no longer
        // holds a reference to it.
        _m_dClickDelegate = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            // Without a mono window no button is bound, so the tab never raises clickDelegate.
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

        // A missing toggle is skipped, so setSelected is harmless on tabs built without one.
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
