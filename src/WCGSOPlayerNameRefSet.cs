/*
 * Supplies the static asset path and object name for the reference set of WCGPlayerNameRefObj
 * records.
 */
using UnityEngine;

public class WCGSOPlayerNameRefSet : GarvaFen._TALSOBasicRefSet<WCGPlayerNameRefObj>
{
	public static string	assetPath
	{
		get { return "refdata/game_refdata"; }
	}
	
	public static string	objName
	{
		get { return "player_name"; }
	}
};
