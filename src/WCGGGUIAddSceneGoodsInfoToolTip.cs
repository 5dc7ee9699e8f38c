/*
 * Shows the shop goods tooltip over a transparent background scene. Entering waits on a two-step
 * counter, fed by the background's init and the tooltip's load, before setSceneInited runs. After
 * that, a click on the background quits the scene.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIAddSceneGoodsInfoToolTip : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneGoodsInfoToolTip>
{
    #region event
    protected override void _onEnterScene()
    {
        ALStepCounter tCounter = new ALStepCounter();
        tCounter.chgTotalStepCount(2);
        tCounter.regAllDoneDelegate(setSceneInited);
        WCGSingleton<WCGPUIAddSceneTransparentBk>.instance.enterScene();
        WCGSingleton<WCGPUIAddSceneTransparentBk>.instance.regInitDelegate(tCounter.addDoneStepCount);
        WCGGGUIWndShopGoodsInfoToolTip.instance.load(tCounter.addDoneStepCount);
    }
    protected override void _onQuitScene()
    {
        WCGSingleton<WCGPUIAddSceneTransparentBk>.instance.quitScene();
        WCGGGUIWndShopGoodsInfoToolTip.instance.discard();
    }
    protected override void _onSceneInited()
    {
        WCGSingleton<WCGPUIAddSceneTransparentBk>.instance.setClickOp(quitScene);
    }
    #endregion
    public void showGoodsInfo(WCGShopGoodsInfo _goodsInfo)
    {
        if (null == _goodsInfo)
            return;
        enterScene();
        // The tooltip is shown and filled only inside the enter delegate, so a tooltip that is not
        // yet loaded is never touched; null goods info skips entry entirely.
        regEnterDelegate(()=>
        {
            WCGGGUIWndShopGoodsInfoToolTip.instance.showWnd();
            WCGGGUIWndShopGoodsInfoToolTip.instance.initGoodsInfo(_goodsInfo);
        });
    }
}
