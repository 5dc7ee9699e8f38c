/*
 * Pools operation-progress UI entries under a parent transform supplied by the caller. _createItem
 * clones the template, places it at the parent's origin at unit scale and wraps it in a
 * WCGGGUIWndOperationProgress. _resetItem hides entries and _discardItem disposes of them. Created
 * entries get no show or hide call.
 */
using System;
using GarvaFen;
using UnityEngine;

public class WCGOperationProgressCache : _AALUICacheController<WCGGGUIWndOperationProgress, WCGGGUIMonoOperationProgress>
{
	private Transform _m_tParentTrans;

	public WCGOperationProgressCache(Transform _parent, int _minCount, int _maxCount)
		: base(_minCount, _maxCount)
	{
		// Stored as given; a null parent leaves clones at the scene root.
		_m_tParentTrans = _parent;
	}

	protected override WCGGGUIWndOperationProgress _createItem(WCGGGUIMonoOperationProgress _template)
	{
		if (_template == null)
		{
			return null;
		}
		// Only a null template makes this return null.
		WCGGGUIMonoOperationProgress monoItem = UnityEngine.Object.Instantiate(_template);
		monoItem.transform.SetParent(_m_tParentTrans);
		monoItem.transform.localPosition = Vector3.zero;
		monoItem.transform.localScale = Vector3.one;
		WCGGGUIWndOperationProgress wndItem = new WCGGGUIWndOperationProgress(monoItem);
		return wndItem;
	}

	protected override string _warningTxt
	{
		get
		{
			return "WCGOperationProgressCache";
		}
	}

	protected override void _discardItem(WCGGGUIWndOperationProgress _item)
	{
		if (_item != null)
		{
			_item.discard();
		}
	}

	protected override void _onInit(WCGGGUIMonoOperationProgress _template)
	{
	}

	/// <summary>
	/// Reset only hides the entry, so its parent and position stay as they were while it was in
	/// use.
	/// </summary>
	protected override void _resetItem(WCGGGUIWndOperationProgress _item)
	{
		if (_item != null)
		{
			_item.hideWnd();
		}
	}
}
