/// --------------------------------------------
/// WCGGGUIAddSceneBuyGoods
/// 购买商品的界面组合
/// --------------------------------------------
public class WCGGGUIAddSceneBuyGoods : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBuyGoods>
{
    /*
     * 接口继承
     */
    protected override void _onEnterScene()
    {
        // Two steps must finish before setSceneInited runs, the transparent background scene's
        // initialization and the goods bar load; each adds one done step, in whichever order they
        // complete.
        GarvaFen.ALStepCounter stepCounter = new GarvaFen.ALStepCounter();
        stepCounter.chgTotalStepCount( 2 );
        stepCounter.regAllDoneDelegate( setSceneInited );
        
        // 透明背景黑布
        WCGSingleton<WCGPUIAddSceneTransparentBk>.instance.enterScene();
        WCGSingleton<WCGPUIAddSceneTransparentBk>.instance.regInitDelegate( stepCounter.addDoneStepCount );

        // 加载商品购买
        WCGGGUIWndShopGoodsBuyBar.instance.load( stepCounter.addDoneStepCount );
    }

    protected override void _onQuitScene()
    {
        WCGSingleton<WCGPUIAddSceneTransparentBk>.instance.quitScene();
        WCGGGUIWndShopGoodsBuyBar.instance.discard();
    }

    protected override void _onSceneInited()
    {        
        // Clicking the background closes this scene, which in turn quits the background and
        // discards the goods bar.
        WCGSingleton<WCGPUIAddSceneTransparentBk>.instance.setClickOp( quitScene );
    }


    /*
     * 进入购买场景接口
     */
    public void EnterScene( WCGShopGoodsInfo _goodsInfo )
    {
        // A null goods entry leaves the scene unentered.
        if ( _goodsInfo == null )
        {
            return;
        }

        enterScene();
        regEnterDelegate( () =>
        {
            WCGGGUIWndShopGoodsBuyBar.instance.OpenGoodsBuyWnd( _goodsInfo );
        } );
    }
}
