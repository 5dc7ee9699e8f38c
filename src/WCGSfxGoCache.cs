/*
 * Pools clones of one effect template for the base cache controller. New items are clones parented
 * under the given root and then reset. Reused items are re-parented and reset the same way, so
 * either kind starts fresh, and discarded items are released as game objects.
 */
using GarvaFen;
using UnityEngine;

/// <summary>
/// 特效缓存池: pool of one effect's clones (by merged sfx index), kept under the effects' root,
/// bounded by the effect's min and max cache counts.
/// </summary>
public class WCGSfxGoCache : _AALCacheController<WCGSfxMono, WCGSfxMono>
{
    private long _m_lMergeIndex;
    private Transform _m_tRoot;

    public WCGSfxGoCache(long _mergeIndex, Transform _root, int _maxCount, int _minCount)
        : base(_minCount, _maxCount)
    {
        _m_lMergeIndex = _mergeIndex;
        _m_tRoot = _root;
    }

    protected override WCGSfxMono _createItem(WCGSfxMono _template)
    {
        if (null == _template)
        {
            return null;
        }
        WCGSfxMono item = UnityEngine.Object.Instantiate(_template);
        if (null != item)
        {
            item.transform.SetParent(_m_tRoot);
            item.resetSfx();
        }
        return item;
    }

    protected override string _warningTxt
    {
        get
        {
            // Names this pool in base warnings; for example, merge index 1002 gives "sfx_1002".
            return "sfx_" + _m_lMergeIndex;
        }
    }

    protected override void _discardItem(WCGSfxMono _item)
    {
        if (null == _item)
        {
            return;
        }
        ALCommon.releaseGameObj(_item);
    }

    protected override void _onInit(WCGSfxMono _template)
    {
    }

    protected override void _resetItem(WCGSfxMono _item)
    {
        if (null == _item)
        {
            return;
        }
        _item.transform.SetParent(_m_tRoot);
        _item.resetSfx();
    }
}
