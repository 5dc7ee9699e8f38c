/*
 * Supplies the static asset path and object name for the reference set of reward records.
 */
using UnityEngine;

public class WCGSORewardRefSet : GarvaFen._TALSOBasicRefSet<WCGRewardRefObj>
{
	public static string	assetPath
	{
		get { return "refdata/game_refdata"; }
	}
	
	public static string	objName
	{
		get { return "reward"; }
	}
};
