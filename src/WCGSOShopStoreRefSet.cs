/*
 * Supplies the static asset path and object name for the reference set of WCGShopStoreRefObj
 * records.
 */
using UnityEngine;

public class WCGSOShopStoreRefSet : GarvaFen._TALSOBasicRefSet<WCGShopStoreRefObj>
{
	public static string	assetPath
	{
		get { return "refdata/game_refdata"; }
	}
	
	public static string	objName
	{
		get { return "shop_store"; }
	}
};
