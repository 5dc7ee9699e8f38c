/*
 * Pools battle animation-tip UI entries, parenting each clone under the parentGo of a
 * WCGGGUIMonoBattleAnimTips window rather than under the window itself. _createItem clones the
 * template, zeroes its local position, sets unit scale and wraps the clone. _resetItem hides
 * entries and _discardItem disposes of them. Created entries are returned without any show or hide
 * call.
 */
using System;
using GarvaFen;
using UnityEngine;

public class WCGBuildAnimTipUICache : _AALUICacheController<WCGGGUIWndBattleAnimTipItem, WCGGGUIMonoBattleAnimTip>
{
	private Transform _m_tParentTrans;

	public WCGBuildAnimTipUICache(WCGGGUIMonoBattleAnimTips _wnd, int _minCount, int _maxCount)
		: base(_minCount, _maxCount)
	{
		// Both the window and its parentGo must be live objects; otherwise the parent stays null
		// and clones land at the scene root.
		if ((bool)_wnd && (bool)_wnd.parentGo)
		{
			_m_tParentTrans = _wnd.parentGo.transform;
		}
	}

	protected override WCGGGUIWndBattleAnimTipItem _createItem(WCGGGUIMonoBattleAnimTip _template)
	{
		if (_template == null)
		{
			return null;
		}
		WCGGGUIMonoBattleAnimTip monoItem = UnityEngine.Object.Instantiate(_template);
		if (null == monoItem)
		{
			return null;
		}
		// Reparenting keeps the world pose by default, so the local position and scale are set
		// next.
		monoItem.transform.SetParent(_m_tParentTrans);
		monoItem.transform.localPosition = Vector3.zero;
		monoItem.transform.localScale = Vector3.one;
		WCGGGUIWndBattleAnimTipItem wndItem = new WCGGGUIWndBattleAnimTipItem(monoItem);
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
			return "WCGBuildAnimTipUICache";
		}
	}

	protected override void _discardItem(WCGGGUIWndBattleAnimTipItem _item)
	{
		if (_item != null)
		{
			_item.discard();
		}
	}

	protected override void _onInit(WCGGGUIMonoBattleAnimTip _template)
	{
	}

	protected override void _resetItem(WCGGGUIWndBattleAnimTipItem _item)
	{
		if (_item != null)
		{
			_item.hideWnd();
		}
	}
}
