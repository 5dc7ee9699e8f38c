using System;
using System.Collections.Generic;
using UnityEngine;

#if CRYSTAL_NET
using Common;
#endif

/// 水晶商店主界面操作
public class WCGGemShopMgr : WCGSingleton<WCGGemShopMgr> {

	public Action onShopInfoChg;
	public Action onShopGoodsListChg;
	public Action<WCGShopGoodsInfo> onShopGoodsInfoChg;

	private List<WCGShopGoodsInfo> _m_lShopGoodsList;
	private bool _m_bIsHaveFlashIcon;
	
	public WCGGemShopMgr () {
		_m_lShopGoodsList = new List<WCGShopGoodsInfo>();
	}
	
	public List<WCGShopGoodsInfo> shopGoodsList {
		get { return _m_lShopGoodsList; }
	}

	public bool IsHaveFlashIcon {
		get { return _m_bIsHaveFlashIcon; }
	}

	private void clearAll () {
		_m_lShopGoodsList.Clear();
	}
	
	/// 刷新商店整体信息
	public void refreshShopInfo (long _countdownTime, bool _isHaveFlashIcon) {
		_m_bIsHaveFlashIcon = _isHaveFlashIcon;
		if (onShopInfoChg != null) {
			onShopInfoChg();
		}
	}
	
	/// 刷新商品列表
	public void refreshShopGoodsList (List<ZALSALIO_PlayerGoodsInfo> _goodsList) {
		clearAll();
		WCGShopGoodsInfo goodsInfo = null;
		ZALSALIO_PlayerGoodsInfo gsGoodsInfo = null;
		for (int i = 0; i < _goodsList.Count; i++) {
			gsGoodsInfo = _goodsList[i];
			if (gsGoodsInfo == null) {
				continue;
			}
			goodsInfo = new WCGShopGoodsInfo(gsGoodsInfo);
			_m_lShopGoodsList.Add(goodsInfo);
		}
		
		if (onShopGoodsListChg != null) {
			onShopGoodsListChg();
		}

	}
	
	/// 刷新单个商品信息
	public void refreshShopGoodsByGoodsInfo (ZALSALIO_PlayerGoodsInfo _goodsInfo) {
		WCGShopGoodsInfo goodsInfo = getShopGoosInfoBySid(_goodsInfo.getSId());
		if (goodsInfo == null) {
			return;
		}

		goodsInfo.refreshData(_goodsInfo);

		if (onShopGoodsInfoChg != null) {
			onShopGoodsInfoChg(goodsInfo);
		}
	}
	
	/// 根据sid获取商品信息
	public WCGShopGoodsInfo getShopGoosInfoBySid (long _sid) {
		return _m_lShopGoodsList.Find ((WCGShopGoodsInfo info) => {
			return info.sId == _sid;
		});
	}
	
	/// 根据商品id获取商品信息
	public WCGShopGoodsInfo getShopGoodsInfoByGoodsId (long _goodsId) {
		return _m_lShopGoodsList.Find ((WCGShopGoodsInfo info) => {
			return info.goodsRefObj != null && info.goodsRefObj.id == _goodsId;
		});
	}
}
