/*
 * Pools actor operation-grid UI entries under the transform of a WCGGGUIMonoBlood window. Entries
 * are created hidden: _createItem clones, places and wraps the template, then calls hideWnd.
 * _resetItem clears an entry's items before resetting its window, and _discardItem disposes of the
 * entry.
 */
using System;
using GarvaFen;
using UnityEngine;

public class WCGOperationGridCache : _AALUICacheController<WCGGGUIWndActorOperationGrid, WCGGGUIMonoActorOperationGrid>
{
	private Transform _m_tParentTrans;

	public WCGOperationGridCache(WCGGGUIMonoBlood _wnd, int _minCount, int _maxCount)
		: base(_minCount, _maxCount)
	{
		// Without a live window the parent stays null and clones sit at the scene root.
		if ((bool)_wnd)
		{
			_m_tParentTrans = _wnd.transform;
		}
	}

	protected override WCGGGUIWndActorOperationGrid _createItem(WCGGGUIMonoActorOperationGrid _template)
	{
		if (_template == null)
		{
			return null;
		}
		WCGGGUIMonoActorOperationGrid monoItem = UnityEngine.Object.Instantiate(_template);
		if (null == monoItem)
		{
			return null;
		}
		monoItem.transform.SetParent(_m_tParentTrans);
		monoItem.transform.localPosition = Vector3.zero;
		monoItem.transform.localScale = Vector3.one;
		WCGGGUIWndActorOperationGrid wndItem = new WCGGGUIWndActorOperationGrid(monoItem);
		if (wndItem == null)
		{
			ALCommon.releaseGameObj(monoItem);
			return null;
		}
		// Fresh grids start hidden, matching the state a reused entry is in after its reset.
		wndItem.hideWnd();
		return wndItem;
	}

	protected override string _warningTxt
	{
		get
		{
			return "WCGOperationGridCache";
		}
	}

	protected override void _discardItem(WCGGGUIWndActorOperationGrid _item)
	{
		if (_item != null)
		{
			_item.discard();
		}
	}

	protected override void _onInit(WCGGGUIMonoActorOperationGrid _template)
	{
	}

	protected override void _resetItem(WCGGGUIWndActorOperationGrid _item)
	{
		if (_item != null)
		{
			// Items are reset first and then the window; the entry is not reparented or
			// repositioned here.
			_item.resetItems();
			_item.resetWnd();
		}
	}
}
