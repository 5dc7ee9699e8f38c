/*
 * Pools special-hurt tip UI entries under a transform passed to the constructor, with fixed base
 * bounds of 4 and 20. _createItem clones the template, places it at the parent's origin at unit
 * scale and wraps it in a WCGGGUIWndSpecialHurtTipItem. Reset hides an entry and discard disposes
 * of it.
 */
using System;
using GarvaFen;
using UnityEngine;

public class WCGSpecialHurtTipUICache : _AALUICacheController<WCGGGUIWndSpecialHurtTipItem, WCGGGUIMonoSpecialHurtTipInfo>
{
	private Transform _m_tParentTrans;

	public WCGSpecialHurtTipUICache(Transform _trans)
		: base(4, 20)
	{
		// Stored as given; a null parent leaves clones at the scene root.
		_m_tParentTrans = _trans;
	}

	protected override WCGGGUIWndSpecialHurtTipItem _createItem(WCGGGUIMonoSpecialHurtTipInfo _template)
	{
		if (_template == null)
		{
			return null;
		}
		WCGGGUIMonoSpecialHurtTipInfo monoItem = UnityEngine.Object.Instantiate(_template);
		// Reparenting keeps the world pose by default, so local position and scale are set right
		// after.
		monoItem.transform.SetParent(_m_tParentTrans);
		monoItem.transform.localPosition = Vector3.zero;
		monoItem.transform.localScale = Vector3.one;
		WCGGGUIWndSpecialHurtTipItem wndItem = new WCGGGUIWndSpecialHurtTipItem(monoItem);
		return wndItem;
	}

	protected override string _warningTxt
	{
		get
		{
			return "WCGSpecialHurtTipUICache";
		}
	}

	protected override void _discardItem(WCGGGUIWndSpecialHurtTipItem _item)
	{
		if (_item != null)
		{
			_item.discard();
		}
	}

	protected override void _onInit(WCGGGUIMonoSpecialHurtTipInfo _template)
	{
	}

	protected override void _resetItem(WCGGGUIWndSpecialHurtTipItem _item)
	{
		if (_item != null)
		{
			_item.hideWnd();
		}
	}
}
