/*
 * Declares WCGGGUIShopGoodsStateData, the state-to-asset row type that the shop goods lookups
 * scan, and a summon shop grid item with box parent, button, name, price and its own state lookup.
 */
using System;
using System.Collections.Generic;
using GarvaFen;

[Serializable]
public class WCGGGUIShopGoodsStateData {
    public EWCGGoodsStateType state;
    public WCGCommonAssetPathInfo asset_path_info;
}

public class WCGGGUIMonoSummonShopGoodsItem : _TALUGUIMonoGridItem{

	public UnityEngine.Transform parentBox;
	public UnityEngine.GameObject goodsBtn;
	public UnityEngine.UI.Text txtGoodsName;
	public WCGGGUIMonoCommonBattleResItem monoResPrice;

	public UnityEngine.Transform parentGoodsState;
	public List<WCGGGUIShopGoodsStateData> stateAssetPathInfoList;
	/// <summary>
	/// Scratch field reused by the lookup; it keeps the last row examined after a call returns.
	/// </summary>
	private WCGGGUIShopGoodsStateData tempStateData;
	public WCGCommonAssetPathInfo getGoodsStateAssetPathInfo(EWCGGoodsStateType _state) {
		// A missing list or the None state yields null before any scan.
		if(stateAssetPathInfoList == null || _state == EWCGGoodsStateType.None) {
			return null;
		}

		for(int a = 0; a < stateAssetPathInfoList.Count; a++) {
			tempStateData = stateAssetPathInfoList[a];
			// A row with a null info or an empty path is passed over even when its state matches,
			// so the first complete matching row is returned, or null if none exists.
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
