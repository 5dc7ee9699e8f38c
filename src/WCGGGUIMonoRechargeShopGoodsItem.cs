/*
 * One recharge shop goods entry: buy button, icon, name, price with resource type image,
 * description, buy limit, sold count, lock and sold-out marks and activity text.
 * getGoodsStateAssetPathInfo maps a goods state to the first complete asset path info row in
 * stateAssetPathInfoList.
 */
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;

public class WCGGGUIMonoRechargeShopGoodsItem : _TALUGUIMonoGridItem{

    public UnityEngine.GameObject btnBuy;
    public UnityEngine.UI.RawImage imgGoodsIcon;
    public UnityEngine.UI.Text txtGoodsName;

    public UnityEngine.UI.Image imgResType;
    public UnityEngine.UI.Text txtPrice;
    public UnityEngine.UI.Text txtDesc;

    public GameObject goBuyLimit;
    public UnityEngine.UI.Text txtBuyLimitDesc;

    public UnityEngine.UI.Text txtGoodsSoldTimes;

    public GameObject goLockMark;
    public UnityEngine.UI.Text txtLockDesc;

    public GameObject goSoldOutMark;
    public UnityEngine.UI.Text txtActivityDesc;

	public UnityEngine.Transform parentGoodsState;
	public List<WCGGGUIShopGoodsStateData> stateAssetPathInfoList;
	/// <summary>
	/// Scratch field reused by the lookup, so after a call it still holds the last entry examined.
	/// </summary>
	private WCGGGUIShopGoodsStateData tempStateData;
	public WCGCommonAssetPathInfo getGoodsStateAssetPathInfo(EWCGGoodsStateType _state) {
		// A missing list or the None state returns null without scanning.
		if(stateAssetPathInfoList == null || _state == EWCGGoodsStateType.None) {
			return null;
		}


		for(int a = 0; a < stateAssetPathInfoList.Count; a++) {
			tempStateData = stateAssetPathInfoList[a];
			// Rows with a null info or an empty assetPath or wndObjName are skipped even when
			// their state matches. With rows [state X with empty path, state X with full path],
			// the second row is returned.
			if(tempStateData == null || tempStateData.asset_path_info == null || string.IsNullOrEmpty( tempStateData.asset_path_info.assetPath) || 
                string.IsNullOrEmpty( tempStateData.asset_path_info.wndObjName) ){
				continue;
			}

			if(tempStateData.state == _state) {
				return tempStateData.asset_path_info;
			}
		}

		return null;
	}
}
