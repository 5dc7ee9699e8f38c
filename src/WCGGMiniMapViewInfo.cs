/*
 * Minimap view-range display loaded through the base group loader. `setTarRectTransform` caches
 * the `RectTransform` of the instantiated object; it stays null until called after a successful
 * load, and discard clears it.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

/// <summary>
/// 小地图视觉范围展示信息
/// </summary>
public class WCGGMiniMapViewInfo : WCGBaseBattleGroupShowInfo
{
    private RectTransform _m_rRectTransform;

    public WCGGMiniMapViewInfo(WCGCommonAssetPathInfo _info, Transform _parent, int _groupID) : base(_info, _parent, _groupID)
    { }

    public RectTransform TarRectTransform { get { return _m_rRectTransform; } }

    public void setTarRectTransform()
    {
        if (_m_gShowGo != null)
        {
            _m_rRectTransform = _m_gShowGo.GetComponent<RectTransform>();
        }
    }

    protected override void _discardSelfControl()
    {
        _m_rRectTransform = null;
    }
}
