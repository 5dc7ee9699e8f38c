/*
 * Grid container typed to WCGGGUIMonoShopGoodsItem entries, with no extra members.
 */
using GarvaFen;

public class WCGGGUIMonoShopGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoShopGoodsItem> {
}
