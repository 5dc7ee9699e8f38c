/*
 * Builds and owns one WCGGGUIWndMatchMultiItem per entry of the mono's multiQualifyGoList,
 * creating them when the window finishes initialising and discarding them with it. The items
 * handle their own clicks and countdowns, and this parent forwards no show, hide or reset to them.
 */
using System.Collections.Generic;using UnityEngine;
using GarvaFen;

public class WCGGGUIWndMatchMulti : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoMatchMulti>
{
    private bool _m_bIsStopTimeForEnable;
    private bool _m_bIsStopTimeForDisable;
    private long _m_lLastTime;

    /// <summary>
    /// Item wrappers in the same order as wnd.multiQualifyGoList, minus null entries. The field is
    /// set to null on discard, so the window is not reusable after that.
    /// </summary>
    private List<WCGGGUIWndMatchMultiItem> _m_lQualifyingMultiItemWndList = new List<WCGGGUIWndMatchMultiItem>();


    public WCGGGUIWndMatchMulti(WCGGGUIMonoMatchMulti _wnd)
        : base(_wnd)
    {

    }

    protected override void _onShowWnd()
    {
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
    }

    protected override void _onDiscard()
    {
        if (null != _m_lQualifyingMultiItemWndList)
        {
            for (int i = 0; i < _m_lQualifyingMultiItemWndList.Count; i++)
            {
                if (null != _m_lQualifyingMultiItemWndList[i])
                {
                    // Each item is discarded before the list is cleared and dropped.
                    _m_lQualifyingMultiItemWndList[i].discard();
                }
            }
        }
        _m_lQualifyingMultiItemWndList.Clear();
        _m_lQualifyingMultiItemWndList = null;
    }

    protected override void _onWndInitDone()
    {
        if (null != wnd && null != wnd.multiQualifyGoList && null != _m_lQualifyingMultiItemWndList)
        {
            // Null entries are logged and skipped, so an index into this list may not match the
            // same index in the mono's list.
            for (int i = 0; i < wnd.multiQualifyGoList.Count; i++)
            {
                if (null == wnd.multiQualifyGoList[i])
                {
                    Debug.LogError("WCGGGUIMonoMatchMultiItem == null");
                    continue;
                }
                WCGGGUIWndMatchMultiItem temp = new WCGGGUIWndMatchMultiItem(wnd.multiQualifyGoList[i]);
                if (null != temp)
                {
                    _m_lQualifyingMultiItemWndList.Add(temp);
                }
            }
        }
    }
}
