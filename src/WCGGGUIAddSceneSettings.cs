/*
 * Controls the settings screen: a main settings window, four tab views (basic, push, quick
 * messages, video) and a linked version addition scene. Entering loads the main and basic windows
 * and marks the scene inited after a step counter sees both loads finish; it also enters the
 * version scene. Quitting discards through the settings window manager, quits the version scene
 * and drops the counter. A show serial rises on every show and hide. Deferred shows and tab
 * switches compare it with a captured value or with the serial the main window holds, and do
 * nothing on a mismatch, so a late callback does not reopen a screen already hidden or replaced.
 */
using System;
using UnityEngine;
using GarvaFen;
using ZALSALIO;

public class WCGGGUIAddSceneSettings : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneSettings>
{
    /// <summary>
    /// Counts finished window loads toward the two that init needs; it is reset and dropped on
    /// quit.
    /// </summary>
    private ALStepCounter _m_scStep;
    /// <summary>
    /// Show serial: each show or hide adds one, and the current value is handed to the main window
    /// when it is shown.
    /// </summary>
    private long _m_lShowSerializeId;

	public WCGGGUIAddSceneSettings()
        : base()
    { }

	protected override void _onEnterScene()
	{
        _m_scStep = new ALStepCounter();
        // Two steps, one for the settings window load and one for the basic tab load;
        // setSceneInited runs when both report done.
        _m_scStep.chgTotalStepCount(2);
        _m_scStep.regAllDoneDelegate(setSceneInited);

        WCGGGUIWndSettings.instance.load(_m_scStep.addDoneStepCount);
        WCGGGUIWndSettingsBasic.instance.load(_m_scStep.addDoneStepCount);

        _ATWCGBasicAdditionUIScene<WCGPUIAddSceneVersion>.instance.enterScene();
	}

    protected override void _onQuitScene()
    {
        WCGGGUISettingsWndMgr.instance.discardAllObj();
        _ATWCGBasicAdditionUIScene<WCGPUIAddSceneVersion>.instance.quitScene();

        if (null != _m_scStep)
        {
            _m_scStep.resetAll();
        }
        _m_scStep = null;
    }
    
    protected override void _onSceneInited()
    { }

    public void hideScene(System.Action _delegate)
    {
        // Bumping here makes pending deferred shows and tab switches from before this hide return
        // early.
        _m_lShowSerializeId++;

        if (!isEntered)
        {
            if (null != _delegate)
            {
                _delegate();
            }
        }
        else
        {
            WCGGGUIWndSettings.instance.hideWnd();
            WCGGGUIWndSettingsBasic.instance.hideWnd();
            WCGGGUIWndSettingsPush.instance.hideWnd();
            WCGGGUIWndEditQuickMessage.instance.hideWnd();
            WCGGGUIWndSettingsVideo.instance.hideWnd();
            _ATWCGBasicAdditionUIScene<WCGPUIAddSceneVersion>.instance.hideScene();

            if (null != _delegate)
            {
                _delegate();
            }
        }
    }

    private void _hideAllTabView(System.Action _delegate)
    {
        WCGGGUIWndSettingsBasic.instance.hideWnd();
        WCGGGUIWndSettingsPush.instance.hideWnd();
        WCGGGUIWndEditQuickMessage.instance.hideWnd();
        WCGGGUIWndSettingsVideo.instance.hideWnd();

        if (null != _delegate)
        {
            _delegate();
        }
    }

    public void showScene()
    {
        _m_lShowSerializeId++;

        // Uses isInited, so a show also waits when the scene is entered but its windows have not
        // finished loading.
        if (!isInited)
        {
            enterScene();
            // A hide or show before the scene is inited changes the id, and this show is skipped.
            long showId = _m_lShowSerializeId;
            regInitDelegate(() =>
                {
                    if (showId != _m_lShowSerializeId)
                    {
                        return;
                    }
                    // A fresh show always opens on the basic tab.
                    _initShow(EWCGSettingsType.BASIC);
                });
        }
        else
        {
            _initShow(EWCGSettingsType.BASIC);
        }
    }

    public void resetBar(EWCGSettingsType _type)
    {
        _hideAllTabView(() =>
            {
                // The main window keeps the serial it was shown with. Example: shown with serial
                // 3, then hidden so the field becomes 4; a switch arriving now sees 4 against 3
                // and returns.
                if (_m_lShowSerializeId != WCGGGUIWndSettings.instance.showSerializeId)
                {
                    return;
                }

                // Types other than these four leave every tab hidden.
                if (_type == EWCGSettingsType.BASIC)
                {
                    _showSettingsBasic();
                }
                else if (_type == EWCGSettingsType.PUSH)
                {
                    _showSettingsPush();
                }
                else if (_type == EWCGSettingsType.QUICK_MSG)
                {
                    _showSettingsEditQuickMessage();
                }
                else if (_type == EWCGSettingsType.VIDEO)
                {
                    _showSettingsVideo();
                }
            });
    }

    private void _initShow(EWCGSettingsType _tabView)
    {
        WCGGGUIWndSettings.instance.showWnd(_tabView, _m_lShowSerializeId);
        // The version scene is shown together with the main window.
        _ATWCGBasicAdditionUIScene<WCGPUIAddSceneVersion>.instance.showScene();
    }

    /// <summary>
    /// Each tab helper shows at once if its window is loaded, and otherwise loads the window and
    /// shows it from the load callback.
    /// </summary>
    private void _showSettingsBasic()
    {
        if (WCGGGUIWndSettingsBasic.instance.isLoaded)
        {
            WCGGGUIWndSettingsBasic.instance.showWnd();
        }
        else
        {
            WCGGGUIWndSettingsBasic.instance.load(WCGGGUIWndSettingsBasic.instance.showWnd);
        }
    }

    private void _showSettingsPush()
    {
        if (WCGGGUIWndSettingsPush.instance.isLoaded)
        {
            WCGGGUIWndSettingsPush.instance.showWnd();
        }
        else
        {
            WCGGGUIWndSettingsPush.instance.load(WCGGGUIWndSettingsPush.instance.showWnd);
        }
    }

    private void _showSettingsVideo()
    {
        if (WCGGGUIWndSettingsVideo.instance.isLoaded)
        {
            WCGGGUIWndSettingsVideo.instance.showWnd();
        }
        else
        {
            WCGGGUIWndSettingsVideo.instance.load(WCGGGUIWndSettingsVideo.instance.showWnd);
        }
    }

    private void _showSettingsEditQuickMessage()
    {
        if (WCGGGUIWndEditQuickMessage.instance.isLoaded)
        {
            WCGGGUIWndEditQuickMessage.instance.showWnd();
        }
        else
        {
            WCGGGUIWndEditQuickMessage.instance.load(WCGGGUIWndEditQuickMessage.instance.showWnd);
        }

    }
}
