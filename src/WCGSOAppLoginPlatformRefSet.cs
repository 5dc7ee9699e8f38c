/*
 * Supplies the static asset path and object name for login platform records; its path is
 * plat_refdata rather than game_refdata.
 */
using UnityEngine;

public class WCGSOAppLoginPlatformRefSet : GarvaFen._TALSOBasicRefSet<WCGAppLoginPlatformRefObj>
{
	public static string	assetPath
	{
		get { return "refdata/plat_refdata"; }
	}
	
	public static string	objName
	{
		get { return "app_login_platform"; }
	}
};
