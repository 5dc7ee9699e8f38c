/*
 * Casts the shop id to EWCGShopType and passes it, with the remaining seconds and the show flag,
 * to WCGShopProtocolMgr.receiveShopInfo.
 */
using UnityEngine;
using ZALSALIO.p005_ShopOp;
using ALBasicProtocolPack;

/// <summary>
/// 商城刷新图标 状态改变
/// </summary>
public class WCGGSSubDealer_005_021_OnShopRefreshIconChged : WCGSubDealer<ZALSALIO_005_021_OnShopRefreshIconChged>
{
    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_005_021_OnShopRefreshIconChged _msg)
    {
        WCGSingleton<WCGShopProtocolMgr>.instance.receiveShopInfo((EWCGShopType)_msg.getShopId(), _msg.getRemainsec(), _msg.getIsShow());
    }
}
