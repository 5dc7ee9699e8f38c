/*
 * Addition scene for the box shop. Entering loads the shop's UI objects through
 * WCGGGUIBoxShopWndMgr, with setSceneInited as the completion callback, and quitting discards
 * them. showScene and hideScene open or close the shop window.
 */
using GarvaFen;

///<summary>附加场景抽卡商店</summary>
public class WCGGGUIAddSceneBoxShop : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBoxShop>
{
    public WCGGGUIAddSceneBoxShop()
    {
    }

    protected override void _onEnterScene()
    {
        WCGGGUIBoxShopWndMgr.instance.loadAllObj(setSceneInited);
    }

    protected override void _onQuitScene()
    {
        WCGGGUIBoxShopWndMgr.instance.discardAllObj();
    }

    protected override void _onSceneInited()
    {
    }

    /// <summary>卸载该场景</summary>
    public void hideScene(System.Action _delegate)
    {
        // The callback runs whether or not the scene was entered.
        if (!isEntered)
        {
            if (null != _delegate)
            {
                _delegate();
            }
            return;
        }
        WCGGGUIWndBoxShop.instance.hideWnd();

        if (null != _delegate)
        {
            _delegate();
        }
    }


    public void showScene()
    {
        if (!isEntered)
        {
            enterScene();
            // On first entry the window is shown through the init delegate rather than directly.
            regInitDelegate(WCGGGUIWndBoxShop.instance.showWnd);
        }
        else
        {
            WCGGGUIWndBoxShop.instance.showWnd();
        }
    }
}
