/*
 * Runs a loading mist overlay. Entering loads the mist window, then shows it and plays the
 * collapse animation, and the scene is marked inited when collapse ends. Quitting plays the expand
 * animation. When that finishes, the window is discarded, and callbacks registered through
 * regExpandDoneDelegate run once and are then cleared.
 */
using UnityEngine;

public class WCGGGUIAddSceneLoadingMist : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLoadingMist>
{
    private bool _m_bIsExpandDone = false;
    private System.Action _m_dExpandDone = null;

    #region property
    /// <summary>
    /// Runs the delegate at once if expansion has already finished since the last enter; otherwise
    /// it is queued and runs in _onLoadingExpanding. A null delegate is ignored.
    /// </summary>
    public void regExpandDoneDelegate(System.Action _expandDelegate)
    {
        if (null == _expandDelegate)
            return;
        if (_m_bIsExpandDone)
            _expandDelegate();
        else if (null == _m_dExpandDone)
            _m_dExpandDone = _expandDelegate;
        else
            _m_dExpandDone += _expandDelegate;
    }
    #endregion
    #region scene
    protected override void _onEnterScene()
    {
        _m_bIsExpandDone = false;
        WCGGGUIWndLoadingMist.instance.load(_onLoadingInited);
    }
    protected override void _onQuitScene()
    {
        WCGGGUIWndLoadingMist.instance.playExpanding(_onLoadingExpanding);
    }
    protected override void _onSceneInited(){}

    protected void _onLoadingInited()
    {
        _m_bIsExpandDone = false;
        WCGGGUIWndLoadingMist.instance.showWnd();
        WCGGGUIWndLoadingMist.instance.playCollapsing(setSceneInited);
    }
    protected void _onLoadingExpanding()
    {
        _m_bIsExpandDone = true;
        WCGGGUIWndLoadingMist.instance.discard();
        if (null != _m_dExpandDone)
        {
            _m_dExpandDone();
            _m_dExpandDone = null;
        }
    }
    #endregion
}
