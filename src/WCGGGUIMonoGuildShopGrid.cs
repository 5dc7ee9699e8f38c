/*
 * Container whose items are WCGGGUIMonoShopGoodsItem; it adds no members.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoGuildShopGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoShopGoodsItem>
{
};
