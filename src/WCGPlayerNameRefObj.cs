/*
 * Reference record holding two name strings, keyed by its own id.
 */
using UnityEngine;

[System.Serializable]
public class WCGPlayerNameRefObj : GarvaFen._IALBasicRefObj
{
	public long		id;
	//<data>
	
	public string	subjectStr;
	public string	objectStr;
	//</data>
	public long	_refId
	{
		get { return this.id; }
	}
};
