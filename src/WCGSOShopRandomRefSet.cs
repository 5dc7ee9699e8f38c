/*
 * Supplies the static asset path and object name for the reference set of WCGShopRandomRefObj
 * records.
 */
using UnityEngine;

public class WCGSOShopRandomRefSet : GarvaFen._TALSOBasicRefSet<WCGShopRandomRefObj>
{
	public static string	assetPath
	{
		get { return "refdata/game_refdata"; }
	}
	
	public static string	objName
	{
		get { return "shop_random"; }
	}
};
