/*
 * Summon goods purchase window which, besides its buttons, name, price and random item grid,
 * resolves asset path info from two serialized tables, one keyed by goods state and one keyed by
 * quality. Both lookups scan the list in order, skip rows whose info is null or has an empty
 * assetPath or wndObjName, and return the first complete match or null. Each lookup stores the row
 * it is checking in its own scratch field, which keeps the last row examined after the call
 * returns.
 */
using System;
using System.Collections.Generic;
using GarvaFen;

/// <summary>
/// One quality-to-asset row, read by getSummonGoodsBoxAssetPathInfo from boxPathInfoList.
/// </summary>
[Serializable]
public class WCGGGUISummonGoodsBoxData {
	public EWCGQuality quality;
	public WCGCommonAssetPathInfo asset_path_info;
}

public class WCGGGUIMonoShopSummonGoodsBuyBar : _AALBasicUIWndMono {

	public static string assetPath { get { return "gui/game_gui.unity3d"; } }
	public static string objName { get { return "win_shop_summon_goods_buy"; } } 

    public UnityEngine.GameObject goodsBtn;
    public UnityEngine.UI.Text txtGoodsName;
    public WCGGGUIMonoCommonBattleResItem monoResPrice;
    public WCGGGUIMonoShopBoxGoodsRandomGrid randomItemGrid;

    public UnityEngine.GameObject btnClose;

    public UnityEngine.Transform parentBox;

	public List<WCGGGUIShopGoodsStateData> stateAssetPathInfoList;
	public UnityEngine.Transform parentGoodsState;
	/// <summary>
	/// Overwritten on every loop step of getGoodsStateAssetPathInfo.
	/// </summary>
	private WCGGGUIShopGoodsStateData tempStateData;

	public List<WCGGGUISummonGoodsBoxData> boxPathInfoList;
	/// <summary>
	/// Overwritten on every loop step of getSummonGoodsBoxAssetPathInfo.
	/// </summary>
	private WCGGGUISummonGoodsBoxData tempBoxData;

	public WCGCommonAssetPathInfo getGoodsStateAssetPathInfo(EWCGGoodsStateType _state) {
		// The None state is refused before the scan, so a row tagged None is never returned.
		if(stateAssetPathInfoList == null || _state == EWCGGoodsStateType.None) {
			return null;
		}


		for(int a = 0; a < stateAssetPathInfoList.Count; a++) {
			tempStateData = stateAssetPathInfoList[a];
			// An incomplete row does not end the search. If the first row for a state has an empty
			// wndObjName, a later complete row for the same state is still found.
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

    public WCGCommonAssetPathInfo getSummonGoodsBoxAssetPathInfo(EWCGQuality _quality) {
        // Unlike the state lookup, no quality value is refused up front; only a missing list
        // returns null early.
        if (boxPathInfoList == null) {
            return null;
        }

        for (int a = 0; a < boxPathInfoList.Count; a++) {
            tempBoxData = boxPathInfoList[a];
            if (tempBoxData == null || tempBoxData.asset_path_info == null || string.IsNullOrEmpty(tempBoxData.asset_path_info.assetPath) ||
                string.IsNullOrEmpty(tempBoxData.asset_path_info.wndObjName)) {
                continue;
            }

            // The first complete row whose quality matches wins; later rows with the same quality
            // are never reached.
            if (tempBoxData.quality == _quality) {
                return tempBoxData.asset_path_info;
            }
        }

        return null;
    }
}
