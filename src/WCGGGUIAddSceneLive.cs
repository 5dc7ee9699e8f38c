/*
 * Live-viewing scene built from a wonderful window with battle-record and live tabs. Entry loads
 * the wonderful and battle-record windows in parallel, and a two-step counter marks the scene
 * inited once both loads report done. Each show or hide bumps a serial id, and the wonderful
 * window is shown with the id current at that moment. A tab switch or a deferred show whose id no
 * longer matches is then dropped. Quitting discards the windows and the counter.
 */
using UnityEngine;

public class WCGGGUIAddSceneLive : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLive>
{
    #region basic

    private GarvaFen.ALStepCounter _m_scStep;
    /// <summary>
    /// Incremented by each showScene and hideScene call, and readable through showSerializedId.
    /// </summary>
    private long _m_lShowSerializeId;

    public long showSerializedId
    {
        get
        {
            return _m_lShowSerializeId;
        }
    }
    protected override void _onEnterScene()
    {
        _m_scStep = new GarvaFen.ALStepCounter();
        // Two steps, one per load below. Each load's completion adds one, and setSceneInited runs
        // after the second.
        _m_scStep.chgTotalStepCount(2);
        _m_scStep.regAllDoneDelegate(setSceneInited);

        WCGGGUIWndWonderful.instance.load(_m_scStep.addDoneStepCount);
        WCGGGUIWndBattleRecord.instance.load(_m_scStep.addDoneStepCount);
    }

    protected override void _onQuitScene()
    {
        WCGGGUILiveWndMgr.instance.discardAllObj();
        WCGGGUIWndWonderful.instance.discard();
        WCGGGUIWndBattleRecord.instance.discard();

        // Guards a quit that runs without a prior entry, when no counter was created.
        if (_m_scStep != null)
        {
            _m_scStep.resetAll();
        }

        _m_scStep = null;
    }

    protected override void _onSceneInited()
    {

    }
    #endregion
    public void hideScene(System.Action _delegate)
    {
        // Bumping the id here makes show delegates and tab switches queued before the hide see a
        // stale id, so they do nothing.
        _m_lShowSerializeId++;
        if (!isEntered)
        {
            if (_delegate != null)
            {
                _delegate();
            }

            return;
        }
        
        WCGGGUIWndWonderful.instance.hideWnd();
        WCGGGUIWndLive.instance.hideWnd();
        WCGGGUIWndBattleRecord.instance.hideWnd();
        if (_delegate != null)
        {
            _delegate();
        }
    }

    private void _hideAllTabView(System.Action _delegate)
    {
        WCGGGUIWndLive.instance.hideWnd();
        WCGGGUIWndBattleRecord.instance.hideWnd();

        if (_delegate != null)
        {
            _delegate();
        }
    }

    public void showScene(EWCGWonderfulTab _viewType )
    {
        _m_lShowSerializeId++;
        // Until init completes, the window show is deferred to the init delegate below.
        if (!isInited)
        {
            enterScene();

            long showId = _m_lShowSerializeId;
            regInitDelegate(delegate()
                {
                    // The id is taken when the delegate is registered. A hide or show in between
                    // changes the current id, and this show is then skipped.
                    if (showId != _m_lShowSerializeId)
                    {
                        return;
                    }
                    WCGGGUIWndWonderful.instance.showWnd(_viewType, showId);
                }
            );
        }
        else
        {
            WCGGGUIWndWonderful.instance.showWnd(_viewType, _m_lShowSerializeId); 
        }
    }

    public void switchTabView(EWCGWonderfulTab _tabView)
    {
        _hideAllTabView(
            delegate()
            {
                // Example: the window is shown with id 5, then the scene is hidden (id becomes 6)
                // before this runs. The window still holds 5, so no tab is shown.
                if (_m_lShowSerializeId != WCGGGUIWndWonderful.instance.showSerializeId)
                {
                    return;
                }
                switch (_tabView)
                {
                    case EWCGWonderfulTab.BATTLERECORD:
                        _showBattleRecored();
                        break;

                    case EWCGWonderfulTab.LIVE:
                        _showLive();
                        break;
                }
            }
        );
    }

    /// <summary>
    /// Shows at once if the window is loaded, otherwise loads it and shows it when loading
    /// completes. _showLive does the same for the live window, which entry does not load.
    /// </summary>
    private void _showBattleRecored()
    {
        if (WCGGGUIWndBattleRecord.instance.isLoaded)
        {
            WCGGGUIWndBattleRecord.instance.showWnd();
        }
        else
        {
            WCGGGUIWndBattleRecord.instance.load(WCGGGUIWndBattleRecord.instance.showWnd);
        }
    }

    private void _showLive()
    {
        if (WCGGGUIWndLive.instance.isLoaded)
        {
            WCGGGUIWndLive.instance.showWnd();
        }
        else
        {
            WCGGGUIWndLive.instance.load(WCGGGUIWndLive.instance.showWnd);
        }
    }
}
