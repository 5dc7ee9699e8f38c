/*
 * Supplies the static asset path and object name for the reference set of shop records.
 */
using UnityEngine;

public class WCGSOShopRefSet : GarvaFen._TALSOBasicRefSet<WCGShopRefObj>
{
	public static string	assetPath
	{
		get { return "refdata/game_refdata"; }
	}
	
	public static string	objName
	{
		get { return "shop"; }
	}
};
