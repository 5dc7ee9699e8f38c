/*
 * Pools resource-tip UI entries under a transform passed to the constructor, with fixed base
 * bounds of 1 and 20. Each entry clones the template, sits at the parent's origin at unit scale
 * and is wrapped in a WCGGGUIWndResourceTipItem. Reset hides an entry and discard disposes of it.
 */
using System;
using GarvaFen;
using UnityEngine;

public class WCGResourceTipUICache : _AALUICacheController<WCGGGUIWndResourceTipItem, WCGGGUIMonoResourceTipInfo>
{
	private Transform _m_tParentTrans;

	public WCGResourceTipUICache(Transform _trans)
		: base(1, 20)
	{
		// The parent may be null, which places clones at the scene root.
		_m_tParentTrans = _trans;
	}

	protected override WCGGGUIWndResourceTipItem _createItem(WCGGGUIMonoResourceTipInfo _template)
	{
		if (_template == null)
		{
			return null;
		}
		WCGGGUIMonoResourceTipInfo monoItem = UnityEngine.Object.Instantiate(_template);
		// SetParent keeps the world pose by default, hence the local resets that follow.
		monoItem.transform.SetParent(_m_tParentTrans);
		monoItem.transform.localPosition = Vector3.zero;
		monoItem.transform.localScale = Vector3.one;
		WCGGGUIWndResourceTipItem wndItem = new WCGGGUIWndResourceTipItem(monoItem);
		return wndItem;
	}

	protected override string _warningTxt
	{
		get
		{
			return "WCGResourceTipUICache";
		}
	}

	protected override void _discardItem(WCGGGUIWndResourceTipItem _item)
	{
		if (_item != null)
		{
			_item.discard();
		}
	}

	protected override void _onInit(WCGGGUIMonoResourceTipInfo _template)
	{
	}

	protected override void _resetItem(WCGGGUIWndResourceTipItem _item)
	{
		if (_item != null)
		{
			_item.hideWnd();
		}
	}
}
