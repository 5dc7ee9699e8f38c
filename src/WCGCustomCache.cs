/*
 * Descriptions:  自定义缓存功能
 */

using UnityEngine;
using GarvaFen;

/// <summary>
/// Pools particle RectTransforms, passing the fixed counts 5 and 30 to the base constructor. The
/// overrides below supply the per-item work. _createItem clones the template. _resetItem returns an
/// item to an idle, disabled state under the parent given at construction. _discardItem destroys
/// the item's whole GameObject.
/// </summary>
public class WCGParticleCache : _AALCacheController<RectTransform, RectTransform>
{
    public WCGParticleCache(Transform _parentTrans) : base(5, 30)
    {
        _m_bInit = false;
        // Every reset item is moved back under this transform, and _resetItem reads it with no
        // null check, so this cache needs a non-null parent before any item is reset.
        _m_tParentTrans = _parentTrans;
    }
    private Transform _m_tParentTrans;
    private bool _m_bInit;
    /// <summary>
    /// This turns true only once _onInit has run, and nothing in this class sets it back to false.
    /// </summary>
    public bool isInitialized()
    {
        return _m_bInit;
    }
    protected override string _warningTxt
    {
        get
        {
            return "particle init error";
        }
    }

    /// <summary>
    /// The template is not used here; the call only records that initialization took place.
    /// </summary>
    protected override void _onInit(RectTransform _template)
    {
        _m_bInit = true;
    }

    protected override RectTransform _createItem(RectTransform _template)
    {
        // A null template gives a null item instead of an exception from Instantiate.
        return null == _template ? null : GameObject.Instantiate(_template);
    }

    protected override void _discardItem(RectTransform _item)
    {
        if (null == _item)
        {
            return;
        }
        // The whole GameObject is released, not just the RectTransform component.
        ALCommon.releaseGameObj(_item.gameObject);
    }
    protected override void _resetItem(RectTransform _item)
    {
        if (null == _item)
        {
            return;
        }
        // The item is reparented and moved to the local origin before it is disabled, so a reused
        // item always starts at the parent's origin.
        _item.transform.parent = _m_tParentTrans.transform;
        _item.transform.localPosition = Vector3.zero;
        ALUGUICommon.setGameObjDisable(_item);
    }
}

/// <summary>
/// Pools quick-message notice windows, with the minimum and maximum counts supplied by the caller.
/// Each pooled entry wraps a fresh clone of the MonoBehaviour template.
/// </summary>
public class WCGQuickMessageNoticeUICache : _AALUICacheController<WCGGGUIWndBattleQuickMessageNoticeItem, WCGGGUIMonoBattleQuickMessageNoticeItem>
{
    private Transform _m_tParentTrans;
    public WCGQuickMessageNoticeUICache(Transform _trans, int _minCount,int _maxCount) : base(_minCount, _maxCount)
    {
        // With a null transform the field stays unset, so SetParent(null) later moves created and
        // reset items to the scene root.
        if (null != _trans)
        {
            _m_tParentTrans = _trans;
        }
    }

    /// <summary>
    /// Clones the template, places it under the parent at the local origin with unit scale, wraps
    /// it in a window object, and returns it already shown. It returns null when the template is
    /// null or the clone fails.
    /// </summary>
    protected override WCGGGUIWndBattleQuickMessageNoticeItem _createItem(WCGGGUIMonoBattleQuickMessageNoticeItem _template)
    {
		if (_template == null)
		{
			return null;
		}

		WCGGGUIMonoBattleQuickMessageNoticeItem _templateItem = GameObject.Instantiate(_template);

		if (null == _templateItem)
		{
			return null;
		}

		_templateItem.transform.SetParent(_m_tParentTrans);

		_templateItem.transform.localPosition = Vector3.zero;

        _templateItem.transform.localScale = Vector3.one;

		WCGGGUIWndBattleQuickMessageNoticeItem _string = new WCGGGUIWndBattleQuickMessageNoticeItem(_templateItem);

		if (null == _string)
		{
			ALCommon.releaseGameObj(_templateItem);
			return null;
		}

		// New entries start visible; they are hidden only when _resetItem runs.
		_string.showWnd();

		return _string;
    }

    protected override string _warningTxt
    {
        get
        {
            return "WCGQuickMessageNoticeUICache";
        }
    }

    /// <summary>
    /// Teardown is left to the wrapper's own discard.
    /// </summary>
    protected override void _discardItem(WCGGGUIWndBattleQuickMessageNoticeItem _item)
    {
        if (null != _item)
        {
            _item.discard();
        }
    }

    protected override void _onInit(WCGGGUIMonoBattleQuickMessageNoticeItem _template)
    {
        
    }

    protected override void _resetItem(WCGGGUIWndBattleQuickMessageNoticeItem _item)
    {
        // Both the wrapper and its wnd must exist. The window is reparented and recentred before
        // it is hidden, so the next reuse starts at the parent's origin.
        if (null != _item  && null != _item.wnd)
        {
            _item.wnd.transform.SetParent(_m_tParentTrans);
            _item.wnd.transform.localPosition = Vector3.zero;
            _item.hideWnd();
        }
    }
}

/// <summary>
/// Pools skill-release tip windows. Creation and discard follow the same pattern as the
/// quick-message cache, but reset is lighter.
/// </summary>
public class WCGSkillReleaseTipUICache : _AALUICacheController<WCGGGUIWndSkillReleaseTipItem, WCGGGUIMonoSkillReleaseTipUI>
{
    private Transform _m_tParentTrans;
    public WCGSkillReleaseTipUICache(Transform _trans, int _minCount, int _maxCount) : base(_minCount, _maxCount)
    {
        if (null != _trans)
        {
            _m_tParentTrans = _trans;
        }
    }

    protected override WCGGGUIWndSkillReleaseTipItem _createItem(WCGGGUIMonoSkillReleaseTipUI _template)
    {

        if (_template == null)
        {
            return null;
        }
        var _templateItem = GameObject.Instantiate(_template);
        if (null == _templateItem)
        {
            return null;
        }
        _templateItem.transform.SetParent(_m_tParentTrans);
        _templateItem.transform.localPosition = Vector3.zero;
		_templateItem.transform.localScale = Vector3.one;
        var _string = new WCGGGUIWndSkillReleaseTipItem(_templateItem);
        if (null == _string)
        {
            ALCommon.releaseGameObj(_templateItem);
            return null;
        }
        _string.showWnd();
        return _string;
    }

    protected override string _warningTxt
    {
        get
        {
            return "WCGSkillReleaseShowTip";
        }
    }

    protected override void _discardItem(WCGGGUIWndSkillReleaseTipItem _item)
    {
        if (null != _item)
        {
            _item.discard();
        }
    }

    protected override void _onInit(WCGGGUIMonoSkillReleaseTipUI _template)
    {
    }

    protected override void _resetItem(WCGGGUIWndSkillReleaseTipItem _item)
    {
        // Reset only hides the window. Parent and position stay as the last user left them, unlike
        // the quick-message cache, which recentres.
        if (null != _item)
        {
            _item.hideWnd();
        }
    }
}

/// <summary>
/// Pools timeline tip windows in the same create, wrap and show pattern as the other UI caches.
/// </summary>
public class WCGTimeLineUICache : _AALUICacheController<WCGGGUIWndTimeLineTipItem, WCGGGUIMonoTimeLineTipUI>
{
    private Transform _m_tParentTrans;
    public WCGTimeLineUICache(Transform _trans, int _minCount, int _maxCount) : base(_minCount, _maxCount)
    {
        if (null != _trans)
        {
            _m_tParentTrans = _trans;
        }
    }

    protected override WCGGGUIWndTimeLineTipItem _createItem(WCGGGUIMonoTimeLineTipUI _template)
    {
        if (_template == null)
        {
            return null;
        }
        var _templateItem = GameObject.Instantiate(_template);
        if (null == _templateItem)
        {
            return null;
        }
        _templateItem.transform.SetParent(_m_tParentTrans);
        _templateItem.transform.localPosition = Vector3.zero;
        _templateItem.transform.localScale = Vector3.one;
        var _string = new WCGGGUIWndTimeLineTipItem(_templateItem);
        if (null == _string)
        {
            ALCommon.releaseGameObj(_templateItem);
            return null;
        }
        _string.showWnd();
        return _string;
    }

    protected override string _warningTxt
    {
        get
        {
            return "WCGTimeLineTipUICache";
        }
    }

    protected override void _discardItem(WCGGGUIWndTimeLineTipItem _item)
    {
        if (null != _item)
        {
            _item.discard();
        }
    }

    protected override void _onInit(WCGGGUIMonoTimeLineTipUI _template)
    {
    }

    protected override void _resetItem(WCGGGUIWndTimeLineTipItem _item)
    {
        // Reset calls setScale(0) instead of hideWnd. The unit scale set in _createItem applies
        // only to fresh clones, so a reused item keeps whatever setScale(0) left until the user
        // rescales it.
        if (null != _item)
        {
            _item.setScale(0);
        }
    }
}
