/*
 * Pools hyperlink items for the battle hyperlink bar. Each new item is cloned from a template,
 * parented under the bar and wrapped in a window object, and reset and discard are forwarded to
 * that wrapper. The minimum and maximum counts go unchanged to the base cache controller.
 */
using UnityEngine;
using GarvaFen;

public class WCGBattleHyperLinkUICache : _AALCacheController<WCGGGUIWndBattleHyperLinkItem, WCGGGUIMonoBattleHyperLinkItem>
{
	private Transform				_m_tParentTrans;

	public WCGBattleHyperLinkUICache(WCGGGUIMonoBattleHyperLinkBar _wnd, int _minCount, int _maxCount)
		: base(_minCount, _maxCount)
	{
		// With a null bar the parent stays unset, so SetParent later puts new clones at the scene
		// root.
		if (null != _wnd)
		{
			_m_tParentTrans = _wnd.transform;
		}
	}

	protected override WCGGGUIWndBattleHyperLinkItem _createItem(WCGGGUIMonoBattleHyperLinkItem _template)
	{
		if (null == _template)
		{
			return null;
		}

		WCGGGUIMonoBattleHyperLinkItem item = GameObject.Instantiate<WCGGGUIMonoBattleHyperLinkItem>(_template);
		if (null == item)
		{
			return null;
		}

		item.transform.SetParent(_m_tParentTrans);
		item.transform.localPosition = Vector3.zero;
		item.transform.localScale = Vector3.one;

		return new WCGGGUIWndBattleHyperLinkItem(item);
	}

	protected override void _discardItem(WCGGGUIWndBattleHyperLinkItem _item)
	{
		if (null != _item)
		{
			_item.discard();
		}
	}

	protected override string _warningTxt
	{
		get
		{
			return "WCGBattleHyperLinkUICache";
		}
	}

	protected override void _onInit(WCGGGUIMonoBattleHyperLinkItem _template)
	{
		// do nothing
	}

	protected override void _resetItem(WCGGGUIWndBattleHyperLinkItem _item)
	{
		if (null != _item)
		{
			_item.resetWnd();
		}
	}
}
