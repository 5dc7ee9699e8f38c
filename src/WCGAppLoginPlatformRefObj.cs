/*
 * Reference record for a login platform with its icon and text data; its _refId is the integer
 * value of its platform type enum.
 */
using UnityEngine;

[System.Serializable]
public class WCGAppLoginPlatformRefObj : GarvaFen._IALBasicRefObj
{
	public EWCGAppLoginPlatformType		type;
	public WCGPSpriteIndex		icon;
	
	//<data>
	public string	name;
	public string	adfrom;
	public string	sign_address;
	//</data>
	public long	_refId
	{
		get { return (int)this.type; }
	}
};
