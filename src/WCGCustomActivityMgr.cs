using System;

/// <summary>
/// Hands the activity item windows that come into view, or go out of it, to the window that
/// set the handlers (the grow-up progress window wraps and drops them).
/// </summary>
public class WCGCustomActivityMgr : WCGSingleton<WCGCustomActivityMgr>
{
    private Action<WCGGGUIMonoActivityItemWnd> _m_dWndActivated;
    private Action<WCGGGUIMonoActivityItemWnd> _m_dWndInactivated;

    public WCGCustomActivityMgr()
    {
    }

    public void SetWndActivatedEvent(Action<WCGGGUIMonoActivityItemWnd> _event)
    {
        _m_dWndActivated = _event;
    }

    public void SetWndInactivatedEvent(Action<WCGGGUIMonoActivityItemWnd> _event)
    {
        _m_dWndInactivated = _event;
    }

    public void OnWndActivated(WCGGGUIMonoActivityItemWnd _wnd)
    {
        if (_m_dWndActivated != null)
        {
            _m_dWndActivated(_wnd);
        }
    }

    public void OnWndInactivated(WCGGGUIMonoActivityItemWnd _wnd)
    {
        if (_m_dWndInactivated != null)
        {
            _m_dWndInactivated(_wnd);
        }
    }
}
