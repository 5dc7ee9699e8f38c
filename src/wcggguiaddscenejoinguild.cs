/*
 * Guild join scene with join, create and search tabs under a main guild window, plus a currency
 * bar. Entry loads the guild and join windows in parallel, and a two-step counter marks init after
 * both loads finish. Each show or hide bumps a serial id that the guild window receives. A tab
 * switch runs only while the window's id still matches. Quitting discards the manager's windows
 * and the counter.
 */
using UnityEngine;

public class WCGGGUIAddSceneJoinGuild : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneJoinGuild>
{
    #region basic

    private GarvaFen.ALStepCounter _m_scStep;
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
        // One step per load below.
        _m_scStep.chgTotalStepCount(2);
        _m_scStep.regAllDoneDelegate(setSceneInited);

        WCGGGUIWndGuild.instance.load(_m_scStep.addDoneStepCount);
        WCGGGUIWndGuildJoin.instance.load(_m_scStep.addDoneStepCount);
    }

    protected override void _onQuitScene()
    {
        WCGGGUIJoinGuildWndMgr.instance.discardAllObj();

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
        // Invalidates tab switches started before this hide.
        _m_lShowSerializeId++;
        if (!isEntered)
        {
            if (_delegate != null)
            {
                _delegate();
            }

            return;
        }
        
        WCGGGUIWndGuild.instance.hideWnd();
        WCGGGUIWndGuildJoin.instance.hideWnd();
        WCGGGUIWndGuildCreate.instance.hideWnd();
        WCGGGUIWndGuildSearch.instance.hideWnd();
        // The currency bar is hidden only here; tab switches leave it visible.
        WCGGGUIWndBagCurrencyBar.instance.hideWnd();

        if (_delegate != null)
        {
            _delegate();
        }
    }

    private void _hideAllTabView(System.Action _delegate)
    {
        WCGGGUIWndGuildJoin.instance.hideWnd();
        WCGGGUIWndGuildCreate.instance.hideWnd();
        WCGGGUIWndGuildSearch.instance.hideWnd();

        if (_delegate != null)
        {
            _delegate();
        }
    }

    public void showScene(EWCGGuildTabView _guildTab)
    {
        _m_lShowSerializeId++;
        if (!isEntered)
        {
            enterScene();

            // The tab is captured here; _showGuild reads the serial id when init runs.
            regInitDelegate(delegate()
                {
                    _showGuild(_guildTab);
                }
            );
        }
        else
        {
            _showGuild(_guildTab); 
        }
    }

    public void switchGuildView(EWCGGuildTabView _guildTab)
    {
        _hideAllTabView(
            delegate()
            {
                // A switch whose id differs from the one the guild window was shown with is
                // dropped, for example after a hide between the show and the switch.
                if (_m_lShowSerializeId != WCGGGUIWndGuild.instance.showSerializeId)
                {
                    return;
                }
                switch (_guildTab)
                {
                    case EWCGGuildTabView.JOIN:
                        _showGuildJoin();
                        break;

                    case EWCGGuildTabView.CREATE_GUILD:
                        _showGuildCreate();
                        break;

                    case EWCGGuildTabView.SEARCH_GUILD:
                        _showGuildSearch();
                        break;
                }
            }
        );
    }

    private void _showGuild(EWCGGuildTabView _guildTab)
    {
        WCGGGUIWndBagCurrencyBar.instance.showWnd();
        WCGGGUIWndGuild.instance.showWnd(_guildTab, _m_lShowSerializeId);
    }

    private void _showGuildJoin()
    {
        // The join window loads on entry, so no load check is made.
        WCGGGUIWndGuildJoin.instance.showWnd();
    }

    private void _showGuildCreate()
    {
        // The create and search windows load on first use, then show once loading completes.
        if (WCGGGUIWndGuildCreate.instance.isLoaded)
        {
            WCGGGUIWndGuildCreate.instance.showWnd();
        }
        else
        {
            WCGGGUIWndGuildCreate.instance.load(WCGGGUIWndGuildCreate.instance.showWnd);
        }
    }

    private void _showGuildSearch()
    {
        if (WCGGGUIWndGuildSearch.instance.isLoaded)
        {
            WCGGGUIWndGuildSearch.instance.showWnd();
        }
        else
        {
            WCGGGUIWndGuildSearch.instance.load(WCGGGUIWndGuildSearch.instance.showWnd);
        }
    }
}
