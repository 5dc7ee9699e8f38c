/*
 * Pools instantiated copies of a range tag template for one EWCGEffectRangeType. The base cache
 * controller does the bookkeeping, and this class creates, resets and destroys the items.
 */
using UnityEngine;
using GarvaFen;

public class WCGRangeTagCache : _AALCacheController<_AWCGBasicRangeTagMono, _AWCGBasicRangeTagMono>
{
    private EWCGEffectRangeType _m_eRangeType;
    private GameObject _m_goRootGo;

    public WCGRangeTagCache(EWCGEffectRangeType _rangeType)
        : base(1, 4)
    {
        _m_eRangeType = _rangeType;
        // A named root object that survives scene loads holds reset items, so pooled tags outlive
        // the scene that used them.
        _m_goRootGo = new GameObject();
        _m_goRootGo.name = "range_tag_cache-" + _m_eRangeType.ToString();
        GameObject.DontDestroyOnLoad(_m_goRootGo);
    }

    protected override _AWCGBasicRangeTagMono _createItem(_AWCGBasicRangeTagMono _template)
    {
        if (null == _template)
        {
            Debug.LogError("_template == null");
            return null;
        }

        _AWCGBasicRangeTagMono eRangeMono = GameObject.Instantiate(_template) as _AWCGBasicRangeTagMono;
        return eRangeMono;
    }

    protected override string _warningTxt
    {
        get { return "WCGRangeTagCache"; }
    }

    protected override void _discardItem(_AWCGBasicRangeTagMono _item)
    {
        if (null != _item)
        {
            ALCommon.releaseGameObj(_item);
        }
    }

    protected override void _onInit(_AWCGBasicRangeTagMono _template)
    {
    }

    protected override void _resetItem(_AWCGBasicRangeTagMono _item)
    {
        if (null == _item)
        {
            return;
        }

        // Parking the item under the root with a zeroed local position, then calling its own reset
        // and disabling it, leaves the tag hidden and ready for reuse.
        if (null != _item.transform)
        {
            _item.transform.SetParent(_m_goRootGo.transform);
            _item.transform.localPosition = Vector3.zero;
        }

        _item.reset();
        ALUGUICommon.setGameObjEnable(_item, false);
    }
}
