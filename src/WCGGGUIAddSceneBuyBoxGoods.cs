/*
 * Shows the shop summon goods purchase bar as an add-on scene; once it is initialised, a click on
 * the transparent background quits the scene.
 */
using UnityEngine;

/// <summary>
/// 商城召唤扔子添加场景.
/// </summary>
public class WCGGGUIAddSceneBuyBoxGoods : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBuyBoxGoods>
{
	protected override void _onEnterScene()
	{
		WCGGGUIWndShopSummonGoodsBuyBar.instance.load(setSceneInited);
	}
	
	protected override void _onQuitScene()
	{
		WCGGGUIWndShopSummonGoodsBuyBar.instance.discard();
	}
	
	protected override void _onSceneInited()
	{
		WCGSingleton<WCGPUIAddSceneTransparentBk>.instance.setClickOp(quitScene);
	}
	
	public void EnterScene(WCGShopGoodsInfo _goodsInfo)
	{
		// A null goods info returns before the scene is entered, so nothing loads.
		if(_goodsInfo == null)
		{
			return;
		}
		enterScene();
		regEnterDelegate(
			()=>{
				WCGGGUIWndShopSummonGoodsBuyBar.instance.OpenBoxGoodsBuyWnd(_goodsInfo);
			}
		);
	}
}
