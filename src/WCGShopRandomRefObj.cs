/*
 * Weighted shop store entry, keyed by the decimal digits of id and shop_store_id joined together;
 * for example, 12 and 3 give 123.
 */
using UnityEngine;
using System;
      
[System.Serializable]
public class WCGShopRandomRefObj : GarvaFen._IALBasicRefObj
{
	public long								id;
	public long								shop_store_id;
	public int								shop_store_weights;
	
	public long	_refId
	{
		get { return long.Parse(this.id + "" + this.shop_store_id); }
	}
};
