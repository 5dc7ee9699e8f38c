/*
 * Parses goods prices from semicolon-separated "itemId:amount" text. It also defines the shop
 * goods reference record, keyed by id, which holds such a price list along with a name,
 * description, amount, buy count and state.
 */
using UnityEngine;   
using System.Collections.Generic;

[System.Serializable]
public class WCGGoodsPriceInfoObj{
	public long          uniform_item_id;
	public int           num;
	
	/// <summary>
	/// Null or empty input gives null rather than an empty list. Empty segments, such as the one
	/// after a trailing ";", are skipped; for example, "5001:100;5002:20;" yields two prices.
	/// </summary>
	public static List<WCGGoodsPriceInfoObj> getGoodsPriceList(string _priceStr){
		if (string.IsNullOrEmpty(_priceStr)) return null;
		WCGGoodsPriceInfoObj priceObj = null;
		string[] strArray = _priceStr.Split(';');
		List<WCGGoodsPriceInfoObj> priceObjList = new List<WCGGoodsPriceInfoObj>();
		string tempStr = string.Empty;
		for (int i = 0; i < strArray.Length; i++)
		{
			tempStr = strArray[i];
			if(!tempStr.Equals(string.Empty)){ 	
				priceObj = getGoodsPrice(tempStr);
				if(priceObj != null){
					priceObjList.Add(priceObj);
				}
			}
		}
		return priceObjList;
	}
	
	public static WCGGoodsPriceInfoObj getGoodsPrice(string _priceStr){
		string tempStr = string.Empty;
		WCGGoodsPriceInfoObj priceObj = new WCGGoodsPriceInfoObj();
		tempStr = _priceStr;
		if(!tempStr.Equals(string.Empty)){ 
			string[] priceArray= tempStr.Split(':');
			// Exactly one colon is required. "5001" or "5001:1:2" is logged and returns null, so
			// the list reader drops it, while non-numeric parts throw from Parse.
			if(priceArray.Length == 2){
				priceObj.uniform_item_id = long.Parse(priceArray[0]);
				priceObj.num = int.Parse(priceArray[1]);
				return priceObj;
			}else{
				Debug.LogError("解析商品表 商品价格信息错误,没有用 : 分隔 strValue=" + tempStr);
				return null;
			}
		}else{
			return null;
		}
	}
}

[System.Serializable]
public class WCGShopGoodsRefObj : GarvaFen._IALBasicRefObj
{
	public long								id;
	public long								uniform_item_id;
	public string							name;
	public string							goods_des;
	public List<WCGGoodsPriceInfoObj> price_list;
	public int              amount;
	public int              buy_num;
	public EWCGGoodsStateType goods_state;
	
	public long	_refId
	{
		get { return this.id; }
	}
};
