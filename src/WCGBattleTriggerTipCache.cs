/*
 * Pools battle trigger tips under the minimap window's transform. New tips are cloned from a
 * template, placed at the parent's origin, wrapped, shown and set to zero scale. Reset sets them
 * back to zero scale and stops their animation, and discard is forwarded to the wrapper. The
 * minimum and maximum counts pass unchanged to the base UI cache controller.
 */
using UnityEngine;
using GarvaFen;

public class WCGBattleTriggerTipCache : _AALUICacheController<WCGGGUIWndBattleTriggerTip, WCGGGUIMonoBattleTriggerTip>
{
	private Transform			_m_tParentTrans;

	public WCGBattleTriggerTipCache(WCGGGUIMonoBattleMiniMap _wnd, int _minCount, int _maxCount)
		: base(_minCount, _maxCount)
	{
		// In the constructor the minimap window only supplies the parent transform; if it is null,
		// clones land at the scene root.
		if (null != _wnd)
		{
			_m_tParentTrans = _wnd.transform;
		}
	}

	protected override WCGGGUIWndBattleTriggerTip _createItem(WCGGGUIMonoBattleTriggerTip _template)
	{
		if (null == _template)
		{
			return null;
		}

		WCGGGUIMonoBattleTriggerTip triggerTip = GameObject.Instantiate<WCGGGUIMonoBattleTriggerTip>(_template);
		if (null == triggerTip)
		{
			return null;
		}

		triggerTip.transform.SetParent(_m_tParentTrans);
		triggerTip.transform.localPosition = Vector3.zero;

		WCGGGUIWndBattleTriggerTip item = new WCGGGUIWndBattleTriggerTip(triggerTip);
		if (null == item)
		{
			triggerTip.releaseGameObj();
			return null;
		}

		item.showWnd();
		item.wnd.setUIObjScale(0f);

		return item;
	}

	protected override string _warningTxt
	{
		get
		{
			return "WCGBattleTriggerTipCache";
		}
	}

	protected override void _discardItem(WCGGGUIWndBattleTriggerTip _item)
	{
		if (null != _item)
		{
			_item.discard();
		}
	}

	protected override void _onInit(WCGGGUIMonoBattleTriggerTip _template)
	{
		// do nothing
	}

	protected override void _resetItem(WCGGGUIWndBattleTriggerTip _item)
	{
		if (null != _item)
		{
			_item.wnd.setUIObjScale(0f);
			_item.animationPlay(false);
		}
	}
}
