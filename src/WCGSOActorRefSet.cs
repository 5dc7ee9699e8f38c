/*
 * Supplies the static asset path and object name for the reference set of WCGActorRefObj records.
 */
using UnityEngine;

public class WCGSOActorRefSet : GarvaFen._TALSOBasicRefSet<WCGActorRefObj>
{
	public static string	assetPath
	{
		get { return "refdata/game_refdata"; }
	}
	
	public static string	objName
	{
		get { return "actor"; }
	}
};
