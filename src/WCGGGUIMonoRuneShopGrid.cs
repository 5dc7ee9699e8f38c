/*
 * Container window typed to WCGGGUIMonoShopGoodsItem children that declares no members of its own.
 */
using GarvaFen;

public class WCGGGUIMonoRuneShopGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoShopGoodsItem>
{
}
