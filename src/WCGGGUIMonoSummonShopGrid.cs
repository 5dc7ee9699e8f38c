/*
 * Grid container typed to summon shop goods items, with no extra members.
 */
using GarvaFen;

public class WCGGGUIMonoSummonShopGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoSummonShopGoodsItem> {
}
