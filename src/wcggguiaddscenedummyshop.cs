/*
 * Shop popup scene whose windows come from the dummy-shop window manager; they load on entry and
 * are discarded on quit. Showing enters first when needed and defers the shop display to init,
 * with the requested shop type captured.
 */
using UnityEngine;

public class WCGGGUIAddSceneDummyShop : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneDummyShop>
{
    #region Basic
    protected override void _onEnterScene()
    {
        WCGGGUIDummyShopWndMgr.instance.loadAllObj(setSceneInited);
    }

    protected override void _onQuitScene()
    {
        WCGGGUIDummyShopWndMgr.instance.discardAllObj();
    }

    protected override void _onSceneInited()
    {

    }
    #endregion

    public void hideScene(System.Action _delegate)
    {
        if (!isEntered)
        {
            if (_delegate != null)
            {
                _delegate();
            }

            return;
        }

        WCGGGUIWndDummyShop.instance.hideWnd();
        // The guide shop bar is hidden here, though _showShop does not show it.
        WCGGGUIWndBagCurrencyBar.instance.hideWnd();
        WCGGGUIWndGuideShopBar.instance.hideWnd ();

        if (_delegate != null)
        {
            _delegate();
        }
    }
    
    public void showScene(EWCGShopType _shopType)
    {
        if (!isEntered)
        {
            enterScene();

            regInitDelegate(delegate()
                {
                    _showShop(_shopType);
                }
            );
        }
        else
        {
            _showShop(_shopType);
        }
    }

    protected void _showShop(EWCGShopType _shopType)
    {
        WCGGGUIWndDummyShop.instance.showWnd();
        WCGGGUIWndBagCurrencyBar.instance.showWnd();

        // The shop type is applied after both windows are shown.
        WCGGGUIWndDummyShop.instance.updateShopView(_shopType);
    }
}
