using System;
using System.Collections.Generic;
using UnityEngine;

#if CRYSTAL_NET
using Common;
#endif

/// 商品的价格信息
public class WCGShopGoodsPriceInfo {
	public long uniformId;					// 通用物品ID
	public long subId;						// 子ID
	public EWCGItemType type;				// 物品类型
	public WCGGSpriteIndex resIcon;			// 图标
	public int num;							// 数量
}

/// 每个商品的具体信息
public class WCGShopGoodsInfo {
	private EWCGShopType _m_eShopType;				// 商店类型
	private long _m_lSId;							// 商品唯一ID
	private int _m_iTabId;							// 商品所属类型Id
	private int _m_iBuyTimeNum;						// 本商品已被购买次数
	private bool _m_bIsSold;						// 商品已被购买完
	private int _m_iCanBuyNum;						// 还能购买的次数
	private WCGShopGoodsRefObj _m_wGoodsRefObj;		// 商品静态信息
	private WCGSOUniformRefObj _m_wUniformRefObj;	// 通用物品静态素材
	private WCGItemRefObj _m_wItemRefObj;			// 道具静态素材
	private WCGActorQualityRefObj _m_wQualityRefObj;// 品阶静态素材
	private WCGShopGoodsPriceInfo _m_wCurGoodsPriceInfo;	// 当前价格
	private ItemData _m_idItemData;					// 该商品

	public WCGShopGoodsInfo (ZALSALIO_PlayerGoodsInfo _goodsInfo) {
		refreshData(_goodsInfo);
	}
	public EWCGShopType shopType {
		get { return _m_eShopType; }
	}
	public long sId {
		get { return _m_lSId; }
	}
	public int tabId {
		get { return _m_iTabId; }
	}
	public int buyTimeNum {
		get { return _m_iBuyTimeNum; }
	}
	public bool isSold {
		get { return _m_bIsSold; }
	}
	public int canBuyNum {
		get { return _m_iCanBuyNum; }
	}
	public WCGShopGoodsRefObj goodsRefObj {
		get { return _m_wGoodsRefObj; }
	}
	public WCGSOUniformRefObj uniformRefObj {
		get { return _m_wUniformRefObj; }
	}
	public WCGItemRefObj itemRefObj {
		get { return _m_wItemRefObj; }
	}
	public WCGActorQualityRefObj qualityRefObj {
		get { return _m_wQualityRefObj; }
	}
	public WCGShopGoodsPriceInfo curGoodsPriceInfo {
		get { return _m_wCurGoodsPriceInfo; }
	}
	public ItemData itemData {
		get { return _m_idItemData; }
	}

	/// <summary>
	/// The summon behind goods of the summon and box shops (its uniform sub id); null for other
	/// goods.
	/// </summary>
	public WCGSummonRefObj summonRefObj {
		get {
			if (_m_wUniformRefObj == null || (_m_eShopType != EWCGShopType.SUMMON && _m_eShopType != EWCGShopType.BOX)) {
				return null;
			}
			return WCGSingleton<WCGRefCoreMgr>.instance.summonInfoMap.getRef(_m_wUniformRefObj.sub_id);
		}
	}
	public WCGDrawCardRefObj drawCardRefObj {
		get {
			WCGSummonRefObj summon = summonRefObj;
			return summon == null ? null : WCGSingleton<WCGRefCoreMgr>.instance.drawCardMap.getRef(summon.draw_card_id);
		}
	}
	// The item every draw of the summon gives, and how many.
	public WCGSOUniformRefObj drawCardFixedItemRefObj {
		get {
			WCGDrawCardRefObj drawCard = drawCardRefObj;
			return drawCard == null || drawCard.fixed_item == null ? null : WCGSingleton<WCGRefCoreMgr>.instance.uniformMap.getRef(drawCard.fixed_item.id);
		}
	}
	public int drawCardFixedItemNum {
		get {
			WCGDrawCardRefObj drawCard = drawCardRefObj;
			return drawCard == null || drawCard.fixed_item == null ? 0 : drawCard.fixed_item.num;
		}
	}

	public void refreshData (ZALSALIO_PlayerGoodsInfo _goodsInfo) {
		if (_goodsInfo == null) {
			return;
		}
		_m_eShopType = (EWCGShopType)_goodsInfo.getShopType();
		_m_lSId = _goodsInfo.getSId();
		_m_iTabId = _goodsInfo.getTabId();
		_m_iBuyTimeNum = _goodsInfo.getBuyTimes();
		
		_m_wGoodsRefObj = WCGSingleton<WCGRefCoreMgr>.instance.shopGoodsMap.getRef(_goodsInfo.getGoodsId());
		if (_m_wGoodsRefObj != null) {
			_m_wUniformRefObj = WCGSingleton<WCGRefCoreMgr>.instance.uniformMap.getRef(_m_wGoodsRefObj.uniform_item_id);
			_m_idItemData = new ItemData(_m_wGoodsRefObj.uniform_item_id, _m_wGoodsRefObj.amount);
		}
		if (_m_wUniformRefObj != null) {
			_m_wItemRefObj = WCGSingleton<WCGRefCoreMgr>.instance.itemMap.getRef(_m_wUniformRefObj.sub_id);
		}
		if (_m_wUniformRefObj != null) {
			_m_wQualityRefObj = WCGSingleton<WCGRefCoreMgr>.instance.actorQualityMap.getRef((int)_m_wUniformRefObj.quality);
		}
		
		if (_m_wGoodsRefObj != null) {
			_m_iCanBuyNum = _m_wGoodsRefObj.buy_num - _m_iBuyTimeNum;
			_m_bIsSold = _m_iCanBuyNum <= 0;
		}
		_m_wCurGoodsPriceInfo = getGoodsPriceInfo(1);
	}

	//  获取商品当前价格
	public WCGShopGoodsPriceInfo getGoodsPriceInfo (int _buyNum = 1) {
		if (_buyNum < 1) {
			_buyNum = 1;
		}
		WCGShopGoodsPriceInfo data = null;
		if (_m_wGoodsRefObj == null || _m_wUniformRefObj == null) {
			return null;
		}
		List<WCGGoodsPriceInfoObj> priceList = _m_wGoodsRefObj.price_list;
		if (priceList == null || priceList.Count == 0) {
			return null;
		}
		int priceIndex = _buyNum + _m_iBuyTimeNum, priceNum = 0;
		data = WCGSingleton<WCGPlayerResourceMgr>.instance.transfromUnifromInfo(priceList[0]);	// 原物品主要赋值其他信息
		for (int i = _m_iBuyTimeNum; i < priceIndex; i++) {
			if (i < priceList.Count) {
				priceNum += priceList[i].num;
			} else {
				priceNum += priceList[priceList.Count - 1].num;
			}
		}
		data.num = priceNum;
		return data;
	}
}
