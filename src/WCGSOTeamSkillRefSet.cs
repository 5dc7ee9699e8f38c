/*
 * Supplies the static asset path and object name for the reference set of team skill records.
 */
using UnityEngine;

public class WCGSOTeamSkillRefSet : GarvaFen._TALSOBasicRefSet<WCGTeamSkillRefObj>
{
	public static string	assetPath
	{
		get { return "refdata/game_refdata"; }
	}
	
	public static string	objName
	{
		get { return "team_skill"; }
	}
};
