/*
 * Handles CONFIRM_BUY_GOODS by sending a buy request for a box-shop goods entry and then closing
 * any buy-goods scene that is open.
 */
using UnityEngine;


public class TutorialEffConfirmBuyGoods : WCGTutorialEffectDealer
{
    public override EWCGTutorialEffectType effectType
    {
        get
        {
            return EWCGTutorialEffectType.CONFIRM_BUY_GOODS;
        }
    }

    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, WCGPlayerVariableVarInfo _varVariableInfo, long _timeline)
    {
        WCGTutorialEffectTutorialConfirmBuyGoods effectInfo = _effectInfo as WCGTutorialEffectTutorialConfirmBuyGoods;

        WCGShopGoodsInfo boxInfo = WCGSingleton<WCGBoxShopMgr>.instance.getShopGoodsInfoByGoodsId(effectInfo.shopGoodsRefId);
        // An unknown goods ID returns before any request or scene change.
        if (null == boxInfo)
        {
            return;
        }
        // SERVER_GOODS items use reqBuyServerGoods. Every other item type goes through
        // sendBuyGoods with a count of 1.
        if (boxInfo.uniformRefObj.type == EWCGItemType.SERVER_GOODS)
        {
            WCGSingleton<WCGShopProtocolMgr>.instance.reqBuyServerGoods(boxInfo.shopType, boxInfo.sId);
        }
        else
        {
            WCGSingleton<WCGShopProtocolMgr>.instance.sendBuyGoods(boxInfo.shopType, boxInfo.sId, 1);
        }

        // The two buy scenes are checked separately, so whichever ones are entered are quit, and
        // neither is touched when neither is entered.
        if(true == _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBuyGoods>.instance.isEntered)
        {
            _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBuyGoods>.instance.quitScene();
        }
        if (true == _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBuyBoxGoods>.instance.isEntered)
        {
            _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBuyBoxGoods>.instance.quitScene();
        }
    }
}
