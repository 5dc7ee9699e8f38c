/*
 * Shop reference record keyed by the integer value of its shop type, with a name, an unlock level
 * and tabs. Each tab lists fixed goods ids and random entries, each given as an id with a count.
 */
using UnityEngine;     
using System.Collections.Generic;

[System.Serializable]
public class WCGShopRandomInfoObj
{
	public long					id;
	public int					count;
};

[System.Serializable]
public class WCGShopTabInfoObj
{
	public int					tabId;
	public string				tabName;
	public List<long>			fixed_goods_list;
	public List<WCGShopRandomInfoObj>	random_list;
}

[System.Serializable]
public class WCGShopRefObj : GarvaFen._IALBasicRefObj
{
	public EWCGShopType		shop_type;
	public string 			shop_name;
	public int				unlock_level;
	public List<WCGShopTabInfoObj>			tabInfoList;
	
	public long	_refId
	{
		get { return (int)shop_type; }
	}
};
