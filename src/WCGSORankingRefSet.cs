/*
 * Supplies the static asset path and object name for the reference set of ranking records.
 */
using UnityEngine;

public class WCGSORankingRefSet : GarvaFen._TALSOBasicRefSet<WCGRankingRefObj>
{
	public static string	assetPath
	{
		get { return "refdata/game_refdata"; }
	}
	
	public static string	objName
	{
		get { return "ranking"; }
	}
};
