/*
 * Pools minimap remark windows under a given parent. Each remark is cloned from a template, placed
 * at the parent's origin, wrapped, shown, set to zero scale and has its animation stopped. Reset
 * repeats the stop and the zero scale, so an item handed out again starts from the same state as a
 * fresh one. Discard is forwarded to the wrapper.
 */
using UnityEngine;
using GarvaFen;

public class WCGBattleMiniMapRemarkCache : _AALCacheController<WCGGGUIWndBattleMiniMapRemark, WCGGGUIMonoBattleMiniMapRemark>
{
	private Transform			_m_tParentTrans;

	public WCGBattleMiniMapRemarkCache(GameObject _parent, int _minCount, int _maxCount)
		: base(_minCount, _maxCount)
	{
		if (null != _parent)
		{
			_m_tParentTrans = _parent.transform;
		}
	}

	protected override WCGGGUIWndBattleMiniMapRemark _createItem(WCGGGUIMonoBattleMiniMapRemark _template)
	{
		// A null template, or a failed clone, yields null instead of an item.
		if (null == _template)
		{
			return null;
		}

		WCGGGUIMonoBattleMiniMapRemark remark = GameObject.Instantiate<WCGGGUIMonoBattleMiniMapRemark>(_template);
		if (null == remark)
		{
			return null;
		}

		remark.transform.SetParent(_m_tParentTrans);
		remark.transform.localPosition = Vector3.zero;

		WCGGGUIWndBattleMiniMapRemark item = new WCGGGUIWndBattleMiniMapRemark(remark);
		item.showWnd();
		remark.setUIObjScale( 0f);
		item.stopAnimation();

		return item;
	}

	protected override string _warningTxt
	{
		get
		{
			return "WCGBattleMiniMapRemarkCache";
		}
	}

	protected override void _discardItem(WCGGGUIWndBattleMiniMapRemark _item)
	{
		if (null != _item)
		{
			_item.discard();
		}
	}

	protected override void _onInit(WCGGGUIMonoBattleMiniMapRemark _template)
	{
		// do nothing
	}

	protected override void _resetItem(WCGGGUIWndBattleMiniMapRemark _item)
	{
		if (null != _item)
		{
			_item.stopAnimation();
			_item.wnd.setUIObjScale(0f);
		}
	}
}
