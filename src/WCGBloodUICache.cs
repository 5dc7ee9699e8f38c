/*
 * Pools blood-bar UI entries under the transform of a WCGGGUIMonoBloodNoOp window. _createItem
 * clones the template under that parent, wraps it in a WCGGGUIWndBloodBar and shows it before
 * returning. _resetItem hides entries and _discardItem disposes of them, so a fresh bar is visible
 * while a reset one is not.
 */
using System;
using GarvaFen;
using UnityEngine;

public class WCGBloodUICache : _AALUICacheController<WCGGGUIWndBloodBar, WCGGGUIMonoBloodBar>
{
	private Transform _m_tParentTrans;

	public WCGBloodUICache(WCGGGUIMonoBloodNoOp _wnd, int _minCount, int _maxCount)
		: base(_minCount, _maxCount)
	{
		// If the window is null or destroyed, no parent is stored and clones are parented to null,
		// which in Unity means the scene root.
		if ((bool)_wnd)
		{
			_m_tParentTrans = _wnd.transform;
		}
	}

	protected override WCGGGUIWndBloodBar _createItem(WCGGGUIMonoBloodBar _template)
	{
		if (_template == null)
		{
			return null;
		}
		WCGGGUIMonoBloodBar monoItem = UnityEngine.Object.Instantiate(_template);
		if (null == monoItem)
		{
			return null;
		}
		monoItem.transform.SetParent(_m_tParentTrans);
		monoItem.transform.localPosition = Vector3.zero;
		monoItem.transform.localScale = Vector3.one;
		WCGGGUIWndBloodBar wndItem = new WCGGGUIWndBloodBar(monoItem);
		if (wndItem == null)
		{
			ALCommon.releaseGameObj(monoItem);
			return null;
		}
		// Bars leave creation already visible, which differs from the hidden state that _resetItem
		// leaves them in.
		wndItem.showWnd();
		return wndItem;
	}

	protected override string _warningTxt
	{
		get
		{
			return "WCGBloodUICache";
		}
	}

	protected override void _discardItem(WCGGGUIWndBloodBar _item)
	{
		if (_item != null)
		{
			_item.discard();
		}
	}

	protected override void _onInit(WCGGGUIMonoBloodBar _template)
	{
	}

	protected override void _resetItem(WCGGGUIWndBloodBar _item)
	{
		if (_item != null)
		{
			_item.hideWnd();
		}
	}
}
