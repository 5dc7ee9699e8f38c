/*
 * Pools actor skill-release grid UI entries under the transform of a WCGGGUIMonoBlood window.
 * _createItem clones and places the template, wraps it in a WCGGGUIWndActorSkillReleaseGrid and
 * hides it before returning. _resetItem calls resetWnd rather than hideWnd, and _discardItem
 * disposes of the entry.
 */
using System;
using GarvaFen;
using UnityEngine;

public class WCGSkillReleaseGridCache : _AALUICacheController<WCGGGUIWndActorSkillReleaseGrid, WCGGGUIMonoActorSkillReleaseGrid>
{
	private Transform _m_tParentTrans;

	public WCGSkillReleaseGridCache(WCGGGUIMonoBlood _wnd, int _minCount, int _maxCount)
		: base(_minCount, _maxCount)
	{
		// A null or destroyed window leaves the parent null, so clones land at the scene root.
		if ((bool)_wnd)
		{
			_m_tParentTrans = _wnd.transform;
		}
	}

	protected override WCGGGUIWndActorSkillReleaseGrid _createItem(WCGGGUIMonoActorSkillReleaseGrid _template)
	{
		if (_template == null)
		{
			return null;
		}
		WCGGGUIMonoActorSkillReleaseGrid monoItem = UnityEngine.Object.Instantiate(_template);
		if (null == monoItem)
		{
			return null;
		}
		monoItem.transform.SetParent(_m_tParentTrans);
		monoItem.transform.localPosition = Vector3.zero;
		monoItem.transform.localScale = Vector3.one;
		WCGGGUIWndActorSkillReleaseGrid wndItem = new WCGGGUIWndActorSkillReleaseGrid(monoItem);
		if (wndItem == null)
		{
			ALCommon.releaseGameObj(monoItem);
			return null;
		}
		// Entries start hidden when first created.
		wndItem.hideWnd();
		return wndItem;
	}

	protected override string _warningTxt
	{
		get
		{
			return "WCGSkillReleaseGridCache";
		}
	}

	protected override void _discardItem(WCGGGUIWndActorSkillReleaseGrid _item)
	{
		if (_item != null)
		{
			_item.discard();
		}
	}

	protected override void _onInit(WCGGGUIMonoActorSkillReleaseGrid _template)
	{
	}

	protected override void _resetItem(WCGGGUIWndActorSkillReleaseGrid _item)
	{
		if (_item != null)
		{
			// Reset goes through resetWnd only and does not reparent or reposition the entry.
			_item.resetWnd();
		}
	}
}
