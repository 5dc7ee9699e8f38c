/*
 * Grid container typed to random box goods items, with no extra members.
 */
using GarvaFen;

public class WCGGGUIMonoShopBoxGoodsRandomGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoShopBoxGoodsRandomGridItem> {
}
