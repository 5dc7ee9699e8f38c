/*
 * Supplies the static asset path and object name for the reference set of race records.
 */
using UnityEngine;

public class WCGSORaceRefSet : GarvaFen._TALSOBasicRefSet<WCGRaceRefObj>
{
	public static string	assetPath
	{
		get { return "refdata/game_refdata"; }
	}
	
	public static string	objName
	{
		get { return "race"; }
	}
};
