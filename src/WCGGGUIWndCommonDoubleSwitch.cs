/*
 * Two-state switch built from a pair of button objects: the closed-state object turns the switch
 * on and the open-state object turns it off. Each click first updates the visuals through setState
 * and then reports the new state to clickEvent.
 */
using GarvaFen;
using UnityEngine;

internal class WCGGGUIWndCommonDoubleSwitch : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoCommonDoubleSwitch>
{
    private System.Action<bool> _m_dClickEvent;

    public WCGGGUIWndCommonDoubleSwitch(WCGGGUIMonoCommonDoubleSwitch _wnd) : base(_wnd)
    {
    }

    #region Property
    public System.Action<bool> clickEvent
    {
        get{
            return _m_dClickEvent;
        }
        set{
            _m_dClickEvent = value;
        }
    }
    #endregion

    #region Overrides
    protected override void _onDiscard()
    {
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

    protected override void _onWndInitDone()
    {
        ALUGUICommon.combineBtnClick(wnd.closingStateGO, _turnOn);
        ALUGUICommon.combineBtnClick(wnd.openingStateGO, _turnOff);
    }
    #endregion

    private void _turnOn(GameObject _btn)
    {
        setState(true);

        if (null != _m_dClickEvent)
        {
            _m_dClickEvent.Invoke(true);
        }
    }

    private void _turnOff(GameObject _btn)
    {
        setState(false);

        if (null != _m_dClickEvent)
        {
            _m_dClickEvent.Invoke(false);
        }
    }
    

    /// <summary>
    /// Shows one state object by scaling it to 1 and hides the other with scale 0. Passing true
    /// shows the opening object and collapses the closing one. This method does not invoke
    /// clickEvent, so callers can sync the visuals silently.
    /// </summary>
    public void setState(bool _isOpen)
    {
        ALUGUICommon.setUIObjScale(
            wnd.openingStateGO,
            _isOpen ? 1 : 0);

        ALUGUICommon.setUIObjScale(
            wnd.closingStateGO,
            _isOpen ? 0 : 1);
    }
}
