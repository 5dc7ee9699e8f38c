/*
 * Builds the two shop requests, shop info and goods purchase, as a fresh message on each call; the
 * shop type is sent as its integer value.
 */
using UnityEngine; 
using Common;
 
public static class WCGGSWriter_005_ShopOp 
{ 
	public static OBLANOR.p005_ShopOp.OBLANOR_005_001_ReqShopInfo make_005_001_ReqShopInfo(EWCGShopType _shopType ,bool _isFull)
	{
		OBLANOR.p005_ShopOp.OBLANOR_005_001_ReqShopInfo _protocar = new OBLANOR.p005_ShopOp.OBLANOR_005_001_ReqShopInfo();

		// Casting to int means the numeric values of EWCGShopType are what get sent, so
		// renumbering that enum changes the messages.
		_protocar.setShopType((int)_shopType);
		_protocar.setIsFull(_isFull);

		return _protocar;
	}
	
	public static OBLANOR.p005_ShopOp.OBLANOR_005_002_ReqBuyGoods make_005_002_ReqBuyGoods(EWCGShopType _shopType ,long _sid ,int _buyNum)
	{
		OBLANOR.p005_ShopOp.OBLANOR_005_002_ReqBuyGoods _protocar = new OBLANOR.p005_ShopOp.OBLANOR_005_002_ReqBuyGoods();
		
		_protocar.setShopType((int)_shopType);
		_protocar.setSId(_sid);
		_protocar.setBuyNum(_buyNum);
		
		return _protocar;
	}
} 
