/*
 * Pools battle-warning UI entries, each a fresh clone of a template MonoBehaviour that sits under
 * the warnings window and is wrapped in a WCGGGUIWndBattleWarningItem. The constructor stores that
 * parent and hands the count bounds to the base controller. _createItem clones, places and wraps
 * the template, _resetItem hides an entry and _discardItem disposes of it.
 */
using System;
using GarvaFen;
using UnityEngine;

public class WCGBattleWarningUICache : _AALUICacheController<WCGGGUIWndBattleWarningItem, WCGGGUIMonoBattleWarningItem>
{
	private Transform _m_tParentTrans;

	public WCGBattleWarningUICache(WCGGGUIMonoBattleWarnings _wnd, int _minCount, int _maxCount)
		: base(_minCount, _maxCount)
	{
		// Unity's bool conversion is false for a null or destroyed window, and the parent then
		// stays null.
		if ((bool)_wnd)
		{
			_m_tParentTrans = _wnd.transform;
		}
	}

	protected override WCGGGUIWndBattleWarningItem _createItem(WCGGGUIMonoBattleWarningItem _template)
	{
		if (_template == null)
		{
			return null;
		}
		WCGGGUIMonoBattleWarningItem monoItem = UnityEngine.Object.Instantiate(_template);
		if (null == monoItem)
		{
			return null;
		}
		// SetParent keeps the world pose by default, so local position and scale are reset
		// afterwards to put each clone at the parent's origin.
		monoItem.transform.SetParent(_m_tParentTrans);
		monoItem.transform.localPosition = Vector3.zero;
		monoItem.transform.localScale = Vector3.one;
		return new WCGGGUIWndBattleWarningItem(monoItem);
	}

	protected override string _warningTxt
	{
		get
		{
			return "WCGBattleWarningUICache";
		}
	}

	protected override void _discardItem(WCGGGUIWndBattleWarningItem _item)
	{
		if (_item != null)
		{
			// Created entries get no show or hide call, so only a reset entry is known to be
			// hidden.
			_item.discard();
		}
	}

	protected override void _onInit(WCGGGUIMonoBattleWarningItem _template)
	{
	}

	protected override void _resetItem(WCGGGUIWndBattleWarningItem _item)
	{
		if (_item != null)
		{
			_item.hideWnd();
		}
	}
}
