/*
 * Pools minimap icons under a given parent object. Each icon is cloned from a template, wrapped,
 * shown and then set to zero scale, so a pooled icon is shown but sized to nothing until a caller
 * sets its scale. Reset sets the icon back to zero scale, and discard is forwarded to the wrapper.
 */
using UnityEngine;
using GarvaFen;

public class WCGBattleMiniMapIconCache : _AALUICacheController<WCGGGUIWndBattleMiniMapIcon, WCGGGUIMonoBattleMiniMapIcon>
{
	private Transform			_m_tParentTrans;

	public WCGBattleMiniMapIconCache(GameObject _iconParent, int _minCount, int _maxCount)
		: base(_minCount, _maxCount)
	{
		if (null != _iconParent)
		{
			_m_tParentTrans = _iconParent.transform;
		}
	}

	protected override WCGGGUIWndBattleMiniMapIcon _createItem(WCGGGUIMonoBattleMiniMapIcon _template)
	{
		if (null == _template)
		{
			return null;
		}

		WCGGGUIMonoBattleMiniMapIcon remark = GameObject.Instantiate<WCGGGUIMonoBattleMiniMapIcon>(_template);
		if (null == remark)
		{
			return null;
		}

		// SetParent keeps the world position, so the local position is zeroed afterwards to put
		// the clone on the parent's origin.
		remark.transform.SetParent(_m_tParentTrans);
		remark.transform.localPosition = Vector3.zero;

		WCGGGUIWndBattleMiniMapIcon item = new WCGGGUIWndBattleMiniMapIcon(remark);
		item.showWnd();
		item.wnd.setUIObjScale(0f);

		return item;
	}

	protected override void _discardItem(WCGGGUIWndBattleMiniMapIcon _item)
	{
		if (null != _item)
		{
			_item.discard();
		}
	}

	protected override void _onInit(WCGGGUIMonoBattleMiniMapIcon _template)
	{
		// do nothing
	}

	protected override void _resetItem(WCGGGUIWndBattleMiniMapIcon _item)
	{
		if (null != _item)
		{
			_item.wnd.setUIObjScale(0f);
		}
	}

	protected override string _warningTxt
	{
		get
		{
			return "WCGBattleMiniMapIconCache";
		}
	}
}
