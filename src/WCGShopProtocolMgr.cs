using System.Collections.Generic;
using UnityEngine;

#if CRYSTAL_NET
using Common;
#endif

/// 商店协议
public class WCGShopProtocolMgr : WCGSingleton<WCGShopProtocolMgr> {
	
	public WCGShopProtocolMgr () {
	}

	/// 请求商店整体信息
	public void sendReqShopInfo (EWCGShopType _shopType) {
		/// 请求打开商店界面
		WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_005_ShopOp.make_005_001_ReqShopInfo(_shopType, false));
	}
	
	/// 接收商店整体信息
	public void receiveShopInfo (EWCGShopType _shopTyp, long _countdownTime, bool _isHaveFlashIcon) {
		if (_shopTyp == EWCGShopType.DAILY) {
			WCGSingleton<WCGDailyShopMgr>.instance.refreshShopInfo(_countdownTime, _isHaveFlashIcon);
		} else if (_shopTyp == EWCGShopType.GEM) {
			WCGSingleton<WCGGemShopMgr>.instance.refreshShopInfo(_countdownTime, _isHaveFlashIcon);
		} else if (_shopTyp == EWCGShopType.GUILD) {
			WCGSingleton<WCGGuildShopMgr>.instance.refreshShopInfo(_countdownTime, _isHaveFlashIcon);
		}
	}
	
	/// 请求商店列表
	public void sendReqShopGoodsListInfo (EWCGShopType _shopType) {
		/// 请求商店物品列表信息
		WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_005_ShopOp.make_005_001_ReqShopInfo(_shopType, true));
	}
	
	/// 接收商店列表
	public void receiveShopGoodsListInfo (EWCGShopType _shopTyp, long _countdownTime, bool _isHaveFlashIcon, List<ZALSALIO_PlayerGoodsInfo> _goodsList) {
		if (_shopTyp == EWCGShopType.DAILY) {
			WCGSingleton<WCGDailyShopMgr>.instance.refreshShopInfo(_countdownTime, _isHaveFlashIcon);
			WCGSingleton<WCGDailyShopMgr>.instance.refreshShopGoodsList(_goodsList);
		} else if (_shopTyp == EWCGShopType.GEM) {
			WCGSingleton<WCGGemShopMgr>.instance.refreshShopInfo(_countdownTime, _isHaveFlashIcon);
			WCGSingleton<WCGGemShopMgr>.instance.refreshShopGoodsList(_goodsList);
		} else if (_shopTyp == EWCGShopType.BOX || _shopTyp == EWCGShopType.SUMMON) {
			// The box shop and the summon shop bar both show the box shop manager's goods; the list
			// clears the shop info, which comes after it
			WCGSingleton<WCGBoxShopMgr>.instance.refreshShopGoodsList(_goodsList);
			WCGSingleton<WCGBoxShopMgr>.instance.refreshShopInfo(_countdownTime, _isHaveFlashIcon);
		} else if (_shopTyp == EWCGShopType.GUILD) {
			// The guild shop's list clears its shop info too, so the info comes after it
			WCGSingleton<WCGGuildShopMgr>.instance.refreshShopGoodsList(_goodsList);
			WCGSingleton<WCGGuildShopMgr>.instance.refreshShopInfo(_countdownTime, _isHaveFlashIcon);
		}
	}
	
	/// 请求购买商品
	public void sendBuyGoods (EWCGShopType _shopType, long _sid, int _buyNum) {
		WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_005_ShopOp.make_005_002_ReqBuyGoods(_shopType, _sid, _buyNum));
	}
	
	/// 请求购买服务器商品 (goods that the server itself delivers, such as recharge items)
	public void reqBuyServerGoods (EWCGShopType _shopType, long _sid) {
		OBLANOR.p005_ShopOp.OBLANOR_005_003_ReqBuyServerGoods _req = new OBLANOR.p005_ShopOp.OBLANOR_005_003_ReqBuyServerGoods();
		_req.setShopType((int)_shopType);
		_req.setSId(_sid);
		WCGGSClientListener.instance.sendMesByLog(_req);
	}

	/// 接收购买商品的结果
	public void receiveBuyGoods (int _errorCode, long _goodsId, EWCGShopType _shopType, int _buyNum) {
		if (_errorCode == (int)EWCGErrorType.SUCCESS) {
			// 购买成功通知
			WCGShopGoodsInfo goodsInfo = null;
			if (_shopType == EWCGShopType.DAILY) {
				goodsInfo = WCGSingleton<WCGDailyShopMgr>.instance.getShopGoodsInfoByGoodsId(_goodsId);
			} else if (_shopType == EWCGShopType.GEM) {
				goodsInfo = WCGSingleton<WCGGemShopMgr>.instance.getShopGoodsInfoByGoodsId(_goodsId);
			}
			if (goodsInfo != null && goodsInfo.uniformRefObj != null) {
				WCGSingleton<WCGPlayerMgr>.instance.getItemNoticeMgr.addNotice (goodsInfo.uniformRefObj.uniform_id, _buyNum);
			}
		} else {
			WCGPMesMgr.instance.showOneBtnMes (WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*failedtobuymerchandise"), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*ok"), null);
		}
	}

	/// 接收单个商品信息刷新
	public void receiveUpdateGoodsInfo (ZALSALIO_PlayerGoodsInfo _goodsInfo) {
		if (_goodsInfo != null && _goodsInfo.getShopType() == 0) {
			WCGSingleton<WCGDailyShopMgr>.instance.refreshShopGoodsByGoodsInfo(_goodsInfo);
		}
		if (_goodsInfo != null && _goodsInfo.getShopType() == 1) {
			WCGSingleton<WCGGemShopMgr>.instance.refreshShopGoodsByGoodsInfo(_goodsInfo);
		}
		if (_goodsInfo != null && (_goodsInfo.getShopType() == (int)EWCGShopType.BOX || _goodsInfo.getShopType() == (int)EWCGShopType.SUMMON)) {
			WCGSingleton<WCGBoxShopMgr>.instance.refreshShopGoodsByGoodsInfo(_goodsInfo);
		}
		if (_goodsInfo != null && _goodsInfo.getShopType() == (int)EWCGShopType.GUILD) {
			WCGSingleton<WCGGuildShopMgr>.instance.refreshShopGoodsByGoodsInfo(_goodsInfo);
		}
	}
}
