/*
 * Reference record for a ranking entry with a mail id and an icon, keyed by its ranking value.
 */
using UnityEngine;

[System.Serializable]
public class WCGRankingRefObj : GarvaFen._IALBasicRefObj
{
	//<data>
	public int	ranking;
	public int max_ranking;
	public int mail_id;
	public WCGGSpriteIndex	icon;
	//</data>
	
	public long	_refId
	{
		get { return (long)this.ranking; }
	}
};
