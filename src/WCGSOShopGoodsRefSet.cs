/*
 * Supplies the static asset path and object name for the reference set of shop goods records.
 */
using UnityEngine;

public class WCGSOShopGoodsRefSet : GarvaFen._TALSOBasicRefSet<WCGShopGoodsRefObj>
{
	public static string	assetPath
	{
		get { return "refdata/game_refdata"; }
	}
	
	public static string	objName
	{
		get { return "shop_goods"; }
	}
};
