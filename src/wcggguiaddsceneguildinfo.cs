/*
 * Guild info scene with a main info window and member, chat, shop and donate tabs. Entry loads the
 * info and member-chat windows in parallel, and a two-step counter marks the scene inited once
 * both report done. Each show or hide bumps a serial id, which the info window receives when
 * shown. A tab switch is dropped when the window's id differs from the current one. Quitting
 * discards the guild windows and the counter, and also quits the guild addition scene if it is
 * entered.
 */
using UnityEngine;

public class WCGGGUIAddSceneGuildInfo : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneGuildInfo>
{
    #region basic

    private GarvaFen.ALStepCounter _m_scStep;
    /// <summary>
    /// Bumped by each showScene and hideScene call, and exposed as showSerializedId.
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
        // One step per load below; setSceneInited runs after the second.
        _m_scStep.chgTotalStepCount(2);
        _m_scStep.regAllDoneDelegate(setSceneInited);

        WCGGGUIWndGuildInfo.instance.load(_m_scStep.addDoneStepCount);
        WCGGGUIWndGuildMemberChat.instance.load(_m_scStep.addDoneStepCount);
    }

    protected override void _onQuitScene()
    {
        WCGGGUIGuildWndMgr.instance.discardAllObj();

        if (_m_scStep != null)
        {
            _m_scStep.resetAll();
        }

        _m_scStep = null;

        // Ends the guild addition scene together with this one, so its windows are discarded and
        // its view reset as well.
        if (WCGGGUIAddSceneGuildAddition.instance.isEntered)
        {
            WCGGGUIAddSceneGuildAddition.instance.quitScene();
        }
    }

    protected override void _onSceneInited()
    {

    }
    #endregion
    public void hideScene(System.Action _delegate)
    {
        // Tab switches queued before the hide then fail the id check and show nothing.
        _m_lShowSerializeId++;
        if (!isEntered)
        {
            if (_delegate != null)
            {
                _delegate();
            }
            return;
        }
        
        WCGGGUIWndGuildInfo.instance.hideWnd();
        WCGGGUIWndGuildMember.instance.hideWnd();
        WCGGGUIWndGuildMemberChat.instance.hideWnd();
        WCGGGUIWndGuildShop.instance.hideWnd();
        WCGGGUIWndGuildDonate.instance.hideWnd();

        if (_delegate != null)
        {
            _delegate();
        }
    }

    private void _hideAllTabView(System.Action _delegate)
    {
        WCGGGUIWndGuildMemberChat.instance.hideWnd();
        WCGGGUIWndGuildMember.instance.hideWnd();
        WCGGGUIWndGuildDonate.instance.hideWnd();
        WCGGGUIWndGuildShop.instance.hideWnd();
        if (_delegate != null)
        {
            _delegate();
        }
    }

    public void showScene(EWCGGuildInfoTab _m_eTabType)
    {
        _m_lShowSerializeId++;
        if (!isEntered)
        {
            enterScene();

            // The tab is captured now, but _showGuild reads the serial id only when the delegate
            // runs.
            regInitDelegate(delegate()
                {
                    _showGuild(_m_eTabType);
                }
            );
        }
        else
        {
            _showGuild(_m_eTabType); 
        }
    }

    public void _showGuild(EWCGGuildInfoTab _m_eTabType)
    {
        // The info window receives the current serial id, which switchGuildView later compares
        // against.
        WCGGGUIWndGuildInfo.instance.showWnd(_m_eTabType, _m_lShowSerializeId);
    }

    public void switchGuildView(EWCGGuildInfoTab _guildTab)
    {
        _hideAllTabView(
            delegate()
            {
                // Example: the window is shown with id 3, then the scene is hidden (id 4). The
                // window still holds 3, so the requested tab stays hidden.
                if (_m_lShowSerializeId != WCGGGUIWndGuildInfo.instance.showSerializeId)
                {
                    return;
                }
                switch (_guildTab)
                {
                    case EWCGGuildInfoTab.CHAT:
                        _showGuildChat();
                        break;

                    case EWCGGuildInfoTab.DONATE:
                        _showGuildDonate();
                        break;

                    case EWCGGuildInfoTab.SHOP:
                        _showGuildShop();
                        break;

                    case EWCGGuildInfoTab.MEMBER:
                        _showGuildMember();
                        break;
                }
            }
        );
    }

    /// <summary>
    /// Chat loads on scene entry, so it is shown without a load check.
    /// </summary>
    private void _showGuildChat()
    {
        WCGGGUIWndGuildMemberChat.instance.showWnd();
    }

    private void _showGuildDonate()
    {
        // The donate, shop and member windows are not loaded on entry, so each loads on its first
        // show and appears once loading completes.
        if (WCGGGUIWndGuildDonate.instance.isLoaded)
        {
            WCGGGUIWndGuildDonate.instance.showWnd();
        }
        else
        {
            WCGGGUIWndGuildDonate.instance.load(WCGGGUIWndGuildDonate.instance.showWnd);
        }
    }

    private void _showGuildShop()
    {
        if (WCGGGUIWndGuildShop.instance.isLoaded)
        {
            WCGGGUIWndGuildShop.instance.showWnd();
        }
        else
        {
            WCGGGUIWndGuildShop.instance.load(WCGGGUIWndGuildShop.instance.showWnd);
        }
    }

    private void _showGuildMember()
    {
        if (WCGGGUIWndGuildMember.instance.isLoaded)
        {
            WCGGGUIWndGuildMember.instance.showWnd();
        }
        else
        {
            WCGGGUIWndGuildMember.instance.load(WCGGGUIWndGuildMember.instance.showWnd);
        }
    }
}
