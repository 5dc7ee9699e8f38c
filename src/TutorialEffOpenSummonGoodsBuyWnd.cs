/*
 * Handles OPEN_SUMMON_GOODS_BUY by finding the box-shop goods for the effect's goods ID and
 * entering the box goods buy scene with them.
 */
using UnityEngine;


public class TutorialEffOpenSummonGoodsBuyWnd : WCGTutorialEffectDealer
{
    public override EWCGTutorialEffectType effectType
    {
        get
        {
            return EWCGTutorialEffectType.OPEN_SUMMON_GOODS_BUY;
        }
    }

    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, WCGPlayerVariableVarInfo _varVariableInfo, long _timeline)
    {
        WCGTutorialEffectTutorialOpenSummonGoodsBuy effectInfo = _effectInfo as WCGTutorialEffectTutorialOpenSummonGoodsBuy;

        WCGShopGoodsInfo boxInfo = WCGSingleton<WCGBoxShopMgr>.instance.getShopGoodsInfoByGoodsId(effectInfo.shopGoodsRefId);
        // An unknown goods ID ends the effect without entering the scene.
        if (null == boxInfo)
        {
            return;
        }
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBuyBoxGoods>.instance.EnterScene(boxInfo);
    }
}
