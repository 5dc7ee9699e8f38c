/*
 * Additive UI scene for the bag. Entering loads all bag window objects and marks the scene inited
 * once loading finishes, and quitting discards them. showScene enters first if needed and defers
 * showing the bag and currency bar windows until init; hideScene hides all five bag windows and
 * then runs its callback.
 */
using System;

public class WCGGGUIAddSceneBag : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBag>
{

    public WCGGGUIAddSceneBag() { }

    protected override void _onEnterScene()
    {
        WCGGGUIBagWndMgr.instance.loadAllObj(setSceneInited);
    }

    protected override void _onQuitScene()
    {
        WCGGGUIBagWndMgr.instance.discardAllObj();
    }

    protected override void _onSceneInited()
    {
        return;
    }

    public void hideScene(Action _delegate)
    {
        // The callback still runs when the scene was never entered, so callers can chain on it
        // either way.
        if (!isEntered)
        {
            if (null != _delegate)
            {
                _delegate();
            }
            return;
        }

        WCGGGUIWndBag.instance.hideWnd();
        WCGGGUIWndBagCurrencyBar.instance.hideWnd();
        WCGGGUIWndBagDetailBar.instance.hideWnd();
        WCGGGUIWndBagPopSellItem.instance.hideWnd();
        WCGGGUIWndBagPopUseItem.instance.hideWnd();

        if (null != _delegate)
        {
            _delegate();
        }
    }

    public void showScene()
    {
        if (!isEntered)
        {
            this.enterScene();
            regInitDelegate(_initShow);
        }
        else
        {
            _initShow();
        }
    }

    protected void _initShow()
    {
        WCGGGUIWndBag.instance.showWnd();
        WCGGGUIWndBagCurrencyBar.instance.showWnd();
    }
}
