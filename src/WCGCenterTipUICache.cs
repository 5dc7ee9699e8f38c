/*
 * Pools center-tip text entries, each a clone of a WCGGGUIMonoCenterTipsTxtInfo template placed
 * under the parentGo of a center-tips window and wrapped in a WCGGGUIWndCenterTipItem.
 * Construction stores the parent, and _createItem builds and places an entry. _resetItem hides an
 * entry and _discardItem disposes of it.
 */
using System;
using GarvaFen;
using UnityEngine;

public class WCGCenterTipUICache : _AALUICacheController<WCGGGUIWndCenterTipItem, WCGGGUIMonoCenterTipsTxtInfo>
{
	private Transform _m_tParentTrans;

	public WCGCenterTipUICache(WCGGGUIMonoCenterTips _wnd, int _minCount, int _maxCount)
		: base(_minCount, _maxCount)
	{
		// Needs both the window and its parentGo to be alive; otherwise the parent stays null.
		if ((bool)_wnd && (bool)_wnd.parentGo)
		{
			_m_tParentTrans = _wnd.parentGo.transform;
		}
	}

	protected override WCGGGUIWndCenterTipItem _createItem(WCGGGUIMonoCenterTipsTxtInfo _template)
	{
		if (_template == null)
		{
			return null;
		}
		WCGGGUIMonoCenterTipsTxtInfo monoItem = UnityEngine.Object.Instantiate(_template);
		if (null == monoItem)
		{
			return null;
		}
		// SetParent with the default worldPositionStays keeps the world pose, so local position
		// and scale are reset right after.
		monoItem.transform.SetParent(_m_tParentTrans);
		monoItem.transform.localPosition = Vector3.zero;
		monoItem.transform.localScale = Vector3.one;
		WCGGGUIWndCenterTipItem wndItem = new WCGGGUIWndCenterTipItem(monoItem);
		if (wndItem == null)
		{
			ALCommon.releaseGameObj(monoItem);
			return null;
		}
		return wndItem;
	}

	protected override string _warningTxt
	{
		get
		{
			return "WCGNoticeTipUICache";
		}
	}

	protected override void _discardItem(WCGGGUIWndCenterTipItem _item)
	{
		if (_item != null)
		{
			_item.discard();
		}
	}

	protected override void _onInit(WCGGGUIMonoCenterTipsTxtInfo _template)
	{
	}

	/// <summary>
	/// A reset only hides the entry and leaves its parent and text as they were.
	/// </summary>
	protected override void _resetItem(WCGGGUIWndCenterTipItem _item)
	{
		if (_item != null)
		{
			_item.hideWnd();
		}
	}
}
