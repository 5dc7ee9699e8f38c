/*
 * Pools building-area views directly, with no UI wrapper: the template and the pooled item share
 * one type, and the base gets fixed bounds of 10 and 50 instead of caller-chosen ones. A reset
 * deactivates the view's GameObject, and a discard releases it through ALCommon.
 */
using System;
using GarvaFen;
using UnityEngine;

public class WCGBuildingAreaTipGoCache : _AALCacheController<WCGBuildingAreaView, WCGBuildingAreaView>
{
	public WCGBuildingAreaTipGoCache()
		: base(10, 50)
	{
	}

	protected override WCGBuildingAreaView _createItem(WCGBuildingAreaView _template)
	{
		WCGBuildingAreaView view = UnityEngine.Object.Instantiate(_template);
		if (null == view)
		{
			return null;
		}
		// The layer is set only at creation, so reused views keep it through _resetItem.
		view.setLayer(11);
		return view;
	}

	protected override string _warningTxt
	{
		get
		{
			return "WCGBuildingAreaTipGoCache";
		}
	}

	protected override void _discardItem(WCGBuildingAreaView _item)
	{
		ALCommon.releaseGameObj((MonoBehaviour)_item);
	}

	protected override void _onInit(WCGBuildingAreaView _template)
	{
	}

	protected override void _resetItem(WCGBuildingAreaView _item)
	{
		// There is no null check here, so a null item throws.
		_item.gameObject.SetActive(false);
	}
}
