/*
 * Grid container typed to recharge shop goods items, with no extra members.
 */
using GarvaFen;

public class WCGGGUIMonoRechargeShopGoodsGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoRechargeShopGoodsItem> {
}
