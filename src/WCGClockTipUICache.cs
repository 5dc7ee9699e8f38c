/*
 * Keeps a pool of clock tip items for the generic UI cache base. The base is given the minimum and
 * maximum pool sizes and calls back here to build, reset and discard entries. Each new entry is
 * cloned from the template under the stored parent, wrapped in an item controller and starts
 * hidden. Resetting an entry hides it again, and discarding it calls discard on the controller.
 */
using UnityEngine;
using GarvaFen;

/// <summary>
/// 时钟提示控件缓存
/// </summary>
public class WCGClockTipUICache : _AALUICacheController<WCGGGUIWndClockTipItem, WCGGGUIMonoClockTipUI>
{
    /// <summary>
    /// 缓存项父物体
    /// </summary>
    private Transform _m_tParentTrans;

    /// <summary>
    /// A null transform leaves the parent unset, so clones made later are passed null to SetParent
    /// and end up at the scene root.
    /// </summary>
    public WCGClockTipUICache(Transform _trans, int _minCount, int _maxCount)
        : base(_minCount, _maxCount)
    {
        if (null != _trans)
        {
            _m_tParentTrans = _trans;
        }
    }

    /// <summary>
    /// Returns null when the template or the clone is missing, so the caller gets no entry instead
    /// of an exception.
    /// </summary>
    protected override WCGGGUIWndClockTipItem _createItem(WCGGGUIMonoClockTipUI _template)
    {
        if (null == _template)
        {
            return null;
        }

        //  克隆对象
        WCGGGUIMonoClockTipUI clone = GameObject.Instantiate(_template);
        if (null == clone)
        {
            return null;
        }

        // Position and scale are set after parenting, so the clone sits on the parent's origin at
        // unit size whatever the template's transform held.
        clone.transform.SetParent(_m_tParentTrans);
        clone.transform.localPosition = Vector3.zero;
        clone.transform.localScale = Vector3.one;

        //  构建控制器
        WCGGGUIWndClockTipItem ret = new WCGGGUIWndClockTipItem(clone);
        if (null == ret)
        {
            ALCommon.releaseGameObj(clone);
            return null;
        }

        ret.hideWnd();

        return ret;
    }

    protected override string _warningTxt
    {
        get
        {
            return "WCGClockTipUICache";
        }
    }

    protected override void _discardItem(WCGGGUIWndClockTipItem _item)
    {
        if (_item != null)
        {
            _item.discard();
        }
    }

    protected override void _onInit(WCGGGUIMonoClockTipUI _template)
    {
    }

    protected override void _resetItem(WCGGGUIWndClockTipItem _item)
    {
        if (_item != null)
        {
            _item.hideWnd();
        }
    }
}
