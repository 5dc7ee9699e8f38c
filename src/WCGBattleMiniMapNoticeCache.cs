/*
 * Pools minimap notice windows under a given parent. Creation clones the template, puts it at the
 * parent's origin, wraps and shows it, then sets its scale to zero. Reset sets the scale back to
 * zero and stops the notice animation, so a reused notice starts collapsed and still. Discard is
 * forwarded to the wrapper.
 */
using UnityEngine;
using GarvaFen;

public class WCGBattleMiniMapNoticeCache : _AALCacheController<WCGGGUIWndBattleMiniMapNotice, WCGGGUIMonoBattleMiniMapNotice>
{
	private Transform			_m_tParentTrans;

	public WCGBattleMiniMapNoticeCache(GameObject _NoticeParent, int _minCount, int _maxCount)
		: base(_minCount, _maxCount)
	{
		// With no parent object the transform stays null, and clones are then parented to the
		// scene root.
		if (null != _NoticeParent)
		{
			_m_tParentTrans = _NoticeParent.transform;
		}
	}

	protected override WCGGGUIWndBattleMiniMapNotice _createItem(WCGGGUIMonoBattleMiniMapNotice _template)
	{
		if (null == _template)
		{
			return null;
		}

		WCGGGUIMonoBattleMiniMapNotice remark = GameObject.Instantiate<WCGGGUIMonoBattleMiniMapNotice>(_template);
		if (null == remark)
		{
			return null;
		}

		remark.transform.SetParent(_m_tParentTrans);
		remark.transform.localPosition = Vector3.zero;

		WCGGGUIWndBattleMiniMapNotice item = new WCGGGUIWndBattleMiniMapNotice(remark);
		item.showWnd();
		remark.setUIObjScale(0f);

		return item;
	}

	protected override string _warningTxt
	{
		get
		{
			return "WCGBattleMiniMapNoticeCache";
		}
	}

	protected override void _discardItem(WCGGGUIWndBattleMiniMapNotice _item)
	{
		if (null != _item)
		{
			_item.discard();
		}
	}

	protected override void _onInit(WCGGGUIMonoBattleMiniMapNotice _template)
	{
		// do nothing
	}

	protected override void _resetItem(WCGGGUIWndBattleMiniMapNotice _item)
	{
		if (null != _item)
		{
			_item.wnd.setUIObjScale(0f);
			_item.animationPlay(false);
		}
	}
}
