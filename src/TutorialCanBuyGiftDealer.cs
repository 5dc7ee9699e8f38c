/*
 * Tutorial condition that holds while the configured recharge gift has goods info and is not
 * marked sold out.
 */
using UnityEngine;

public class TutorialCanBuyGiftDealer : _AWCGBasicTutorialConditionDealer
{
    public override EWCGTutorialConditionType conditionType { get { return EWCGTutorialConditionType.GIFT_CAN_BUY; } }

    public override bool isEnable(_AWCGBasicTutorialCondition _condition, WCGPlayerVariableVarInfo _varVariableInfo)
    {
        WCGTutorialConditionCanBuyGift condition = _condition as WCGTutorialConditionCanBuyGift;
        LANRARIARechargeGoodsInfo rechargeGoodsInfo = WCGSingleton<WCGRechargeShopMgr>.instance.getRechargeGoodsInfo(condition.GiftID);
        if (rechargeGoodsInfo == null)
        {
            return false;
        }
        return (!rechargeGoodsInfo.isSoldOut);
    }
}
