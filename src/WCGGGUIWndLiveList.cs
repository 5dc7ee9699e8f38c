/*
 * Keeps one fixed set of live item widgets per competition type, built from the view's showList.
 * When the type changes, initGrid hides the previous type's set and shows the new one, then fills
 * items by index from the data list and hides the items beyond it. _m_lTempList is a shared
 * cursor: _chgShow and the ShowCount getter both reload it through TryGetValue, and initGrid
 * iterates whatever it last held.
 */
using GarvaFen;
using System.Collections.Generic;
/// <summary>
/// 直播列表wnd
/// </summary>
public class WCGGGUIWndLiveList : _ATALBasicUISubWnd<WCGGGUIMonoLiveList>
{
    private EWCGLiveCompetitionType _m_eLiveCompetitionType;
    /// <summary>
    /// Filled once in _onWndInitDone; reset and discard empty it, after which every type lookup
    /// fails.
    /// </summary>
    private Dictionary<EWCGLiveCompetitionType, List<WCGGGUIWndLiveGridItem>> _m_eShowListForType;
    private showListforLiveType _m_sTempShowListForLiveType;
    private List<WCGGGUIWndLiveGridItem> _m_lTempList;
    private WCGGGUIWndLiveGridItem _m_wTempItem;
    public WCGGGUIWndLiveList(WCGGGUIMonoLiveList _wnd) : base(_wnd) { }
    public EWCGLiveCompetitionType LiveCompetitionType { get { return _m_eLiveCompetitionType; } }
    /// <summary>
    /// Reading this reassigns _m_lTempList to the current type's list, or to null when the type has
    /// no entry.
    /// </summary>
    public int ShowCount { get { return (null == _m_eShowListForType || !_m_eShowListForType.TryGetValue(_m_eLiveCompetitionType, out _m_lTempList) ? 0 : _m_lTempList.Count); } }
    protected override void _onShowWnd() { }
    protected override void _onHideWnd()
    {
    }
    protected override void _onReset()
    {
        if (null != _m_eShowListForType)
        {
            _m_eShowListForType.Clear();
        }
    }
    protected override void _onDiscard()
    {
        if (null != _m_eShowListForType)
        {
            _m_eShowListForType.Clear();
        }
        _m_eShowListForType = null;
    }
    protected override void _onWndInitDone()
    {

        if (null == wnd)
        {
            return;
        }
        _m_eShowListForType = new Dictionary<EWCGLiveCompetitionType, List<WCGGGUIWndLiveGridItem>>();
        if (null != wnd.showList)
        {
            for (int i = 0; i < wnd.showList.Count; ++i)
            {
                List<WCGGGUIWndLiveGridItem> each = new List<WCGGGUIWndLiveGridItem>();
                _m_sTempShowListForLiveType = wnd.showList[i];
                // Entries without items are skipped, so their type gets no list. Each liveType
                // must be unique, because Dictionary.Add throws on a duplicate key.
                if (null == _m_sTempShowListForLiveType || null == _m_sTempShowListForLiveType.liveItem) continue;
                for (int j = 0; j < _m_sTempShowListForLiveType.liveItem.Count; ++j)
                {
                    each.Add(new WCGGGUIWndLiveGridItem(_m_sTempShowListForLiveType.liveItem[j]));
                }
                _m_eShowListForType.Add(_m_sTempShowListForLiveType.liveType, each);
            }
        }

    }
    // 预初始化
    public void preInit(EWCGLiveCompetitionType _type)
    {
        _m_eLiveCompetitionType = _type;
        _chgShow(true);
    }
    // 初始化
    public void initGrid(List<WCGLiveInfo> _liveInfoList, EWCGLiveCompetitionType _type)
    {
        // The old type's items are hidden before the type field moves, and then the new type's
        // items are shown. This order matters because _chgShow acts on whatever type the field
        // holds.
        if (_m_eLiveCompetitionType != _type)
        {
            _chgShow(false);
            _m_eLiveCompetitionType = _type;
            _chgShow(true);
        }
        if (null == wnd || null == wnd.showList)
        {
            return;
        }
        // Null here means the current type has no item list, so only the list's own objects are
        // toggled.
        if (null == _m_lTempList)
        {
            _setNullDataShow(null != _liveInfoList);
            return;
        }
        if (null == _liveInfoList)
        {
            for (int i = 0; i < _m_lTempList.Count; ++i)
            {
                _m_lTempList[i].hideWnd();
            }
            _setNullDataShow(false);
            return;
        }
        _setNullDataShow(true);
        for (int j = 0; j < _m_lTempList.Count; ++j)
        {
            _m_wTempItem = _m_lTempList[j];
            // Item j takes entry j. A missing item, a null entry or an index past the data is
            // skipped, and that item keeps its previous content.
            if (null == _m_wTempItem || null == _liveInfoList || _liveInfoList.Count < j + 1 || null == _liveInfoList[j])
            {
                continue;
            }
            _m_wTempItem.init(_liveInfoList[j]);
        }
        //当前的数据大于实际数据
        if (_m_lTempList.Count >= _liveInfoList.Count)
        {
            // Hides the surplus from the end: with 6 items and 4 entries, j runs 6 then 5 and
            // hides items 5 and 4.
            for (int j = _m_lTempList.Count; j > _liveInfoList.Count; --j)
            {
                _m_lTempList[j - 1].hideWnd();
            }
        }
    }
    private void _chgShow(bool _show)
    {
        if (_m_eShowListForType.TryGetValue(_m_eLiveCompetitionType, out _m_lTempList))
        {
            if (null == _m_lTempList)
            {
                return;
            }
            for (int i = 0; i < _m_lTempList.Count; ++i)
            {
                _m_wTempItem = _m_lTempList[i];
                if (null == _m_wTempItem)
                {
                    continue;
                }
                if (_show)
                {
                    _m_wTempItem.showWnd();
                }
                else
                {
                    _m_wTempItem.hideWnd();
                }
            }
        }
    }
    // 设置列表自身显示信息
    private void _setNullDataShow(bool _show)
    {
        if (null == wnd || null == wnd.nullDataHideShowList)
        {
            return;
        }
        for (int i = 0; i < wnd.nullDataHideShowList.Count; ++i)
        {
            // These objects are enabled when there is a data list and disabled when there is none.
            ALUGUICommon.setGameObjEnable(wnd.nullDataHideShowList[i], _show);
        }
    }
}
