/*
 * Guild sub-window scene that holds one view at a time: settings, applications, donation card
 * selection, donation notice or donation log. Entry loads nothing and marks the scene inited at
 * once; each view's window loads the first time it is shown. A request sets the target view, and
 * _refreshView hides all five windows and then shows the target. It skips all of this when the
 * target is already current. Quitting discards the manager's windows and resets the current view
 * to NONE.
 */
using UnityEngine;

public class WCGGGUIAddSceneGuildAddition : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneGuildAddition>
{
    /// <summary>
    /// The view currently shown, and the one most recently requested.
    /// </summary>
    private EWCGGuildInfoAddWnd _m_eCurView;
    private EWCGGuildInfoAddWnd _m_eTarView;

    #region basic
    protected override void _onEnterScene()
    {
        // No window is loaded up front, so init completes immediately and registered init
        // delegates are not held back by a load.
        setSceneInited();
    }

    protected override void _onQuitScene()
    {
        WCGGGUIGuildAdditionWndMgr.instance.discardAllObj();
        _m_eCurView = EWCGGuildInfoAddWnd.NONE;
    }

    protected override void _onSceneInited()
    {

    }
    #endregion
    
    /// <summary>
    /// Overload that takes a view; the no-argument call inside it enters the base scene.
    /// </summary>
    public void enterScene(EWCGGuildInfoAddWnd _view)
    {
        _m_eTarView = _view;

        if (!isEntered)
        {
            enterScene();
            regInitDelegate(_refreshView);
        }
        else
        {
            _refreshView();
        }
    }

    private void _refreshView()
    {
        // Asking for the view that is already current does nothing. After a quit, the current view
        // is reset to NONE, so the requested view is loaded and shown again.
        if (_m_eTarView == _m_eCurView)
        {
            return;
        }

        // Set before hiding, so a repeat request for the same view returns at the check above,
        // even while its window is still loading.
        _m_eCurView = _m_eTarView;

        _hideAll(
            delegate()
            {
                // Example: current SETTING, request APPLY: all five windows hide, then the apply
                // window shows, loading first if needed. NONE hides everything and shows nothing.
                switch (_m_eCurView)
                {
                    case EWCGGuildInfoAddWnd.SETTING:
                        _showGuildSetting();
                        break;

                    case EWCGGuildInfoAddWnd.APPLY:
                        _showGuildApply();
                        break;

                    case EWCGGuildInfoAddWnd.DONATE_SELECT_CARD:
                        _showGuildDonateSelectCard();
                        break;

                    case EWCGGuildInfoAddWnd.DONATE_NOTICE:
                        _showGuildDonateNotice();
                        break;

                    case EWCGGuildInfoAddWnd.DONATE_LOG:
                        _showGuildDonateLog();
                        break;
                    
                    case EWCGGuildInfoAddWnd.NONE:
                        break;
                }   
            }
        );
    }

    /// <summary>
    /// Hides every view window, then runs the callback synchronously.
    /// </summary>
    private void _hideAll(System.Action _delegate)
    {
        WCGGGUIWndGuildSetting.instance.hideWnd();
        WCGGGUIWndGuildApply.instance.hideWnd();
        WCGGGUIWndDonateSelectCard.instance.hideWnd();
        WCGGGUIWndGuildDonateNotice.instance.hideWnd();
        WCGGGUIWndGuildDonateLog.instance.hideWnd();
        
        if (_delegate != null)
        {
            _delegate();
        }
    }

    /// <summary>
    /// Shows the window if it is loaded, otherwise loads it and shows it on completion. The four
    /// methods below follow the same pattern for their own windows.
    /// </summary>
    private void _showGuildSetting()
    {
        if (WCGGGUIWndGuildSetting.instance.isLoaded)
        {
            WCGGGUIWndGuildSetting.instance.showWnd();
        }
        else
        {
            WCGGGUIWndGuildSetting.instance.load(WCGGGUIWndGuildSetting.instance.showWnd);
        }
    }

    private void _showGuildApply()
    {
        if (WCGGGUIWndGuildApply.instance.isLoaded)
        {
            WCGGGUIWndGuildApply.instance.showWnd();
        }
        else
        {
            WCGGGUIWndGuildApply.instance.load(WCGGGUIWndGuildApply.instance.showWnd);
        }
    }

    private void _showGuildDonateSelectCard()
    {
        if (WCGGGUIWndDonateSelectCard.instance.isLoaded)
        {
            WCGGGUIWndDonateSelectCard.instance.showWnd();
        }
        else
        {
            WCGGGUIWndDonateSelectCard.instance.load(WCGGGUIWndDonateSelectCard.instance.showWnd);
        }
    }

    private void _showGuildDonateNotice()
    {
        if (WCGGGUIWndGuildDonateNotice.instance.isLoaded)
        {
            WCGGGUIWndGuildDonateNotice.instance.showWnd();
        }
        else
        {
            WCGGGUIWndGuildDonateNotice.instance.load(WCGGGUIWndGuildDonateNotice.instance.showWnd);
        }
    }

    private void _showGuildDonateLog()
    {
        if (WCGGGUIWndGuildDonateLog.instance.isLoaded)
        {
            WCGGGUIWndGuildDonateLog.instance.showWnd();
        }
        else
        {
            WCGGGUIWndGuildDonateLog.instance.load(WCGGGUIWndGuildDonateLog.instance.showWnd);
        }
    }
}
