/*
 * Shows the shop goods details bar over a transparent background scene. Entering creates a
 * two-step counter: one step when the background finishes init and one when the bar finishes
 * loading. setSceneInited runs only after both have reported. Once inited, a click on the
 * background quits this scene, and quitting tears down both the background and the bar.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIAddSceneGoodsDetails : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneGoodsDetails>
{
    #region scene
    protected override void _onEnterScene()
    {
        ALStepCounter tCounter = new ALStepCounter();
        tCounter.chgTotalStepCount(2);
        tCounter.regAllDoneDelegate(setSceneInited);
        WCGSingleton<WCGPUIAddSceneTransparentBk>.instance.enterScene();
        WCGSingleton<WCGPUIAddSceneTransparentBk>.instance.regInitDelegate(tCounter.addDoneStepCount);
        WCGGGUIWndShopGoodsDetailsBar.instance.load(tCounter.addDoneStepCount);
    }
    protected override void _onQuitScene()
    {
        WCGSingleton<WCGPUIAddSceneTransparentBk>.instance.quitScene();
        WCGGGUIWndShopGoodsDetailsBar.instance.discard();
    }
    protected override void _onSceneInited()
    {
        WCGSingleton<WCGPUIAddSceneTransparentBk>.instance.setClickOp(quitScene);
    }
    #endregion
    public void EnterScene(WCGShopGoodsInfo _goodsInfo)
    {
        if (null == _goodsInfo)
            return;
        enterScene();
        regEnterDelegate(() =>
        {
            WCGGGUIWndShopGoodsDetailsBar.instance.OpenGoodsDetailsWnd(_goodsInfo);
        });
    }
}
