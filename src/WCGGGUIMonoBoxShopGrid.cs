/*
 * Container window typed to box shop goods items, adding no members.
 */
using GarvaFen;

public class WCGGGUIMonoBoxShopGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoBoxShopGoodsItem>
{
}
