/*
 * Container sub-window that keeps one login item per SDK login platform. refreshSDKLoginGrid walks
 * the platform list from the SDK data manager. It reuses existing item windows by index and adds
 * new ones through addItemWnd when the list is longer. When the list is shorter, it removes
 * surplus items from the end. Each kept item is refreshed with its platform info.
 */
using UnityEngine;
using System.Collections.Generic;

using GarvaFen;

public class WCGPGUIWndSDKLoginGrid : _ATALUGUISubWndBasicContainer<WCGPGUIMonoSDKLoginGridItem, WCGPGUIMonoSDKLoginGrid, WCGPGUIWndSDKLoginGridItem>
{
    public WCGPGUIWndSDKLoginGrid(WCGPGUIMonoSDKLoginGrid _containerMono)
        :base(_containerMono)
    {
    }

    protected override WCGPGUIWndSDKLoginGridItem _createItemWnd(WCGPGUIMonoSDKLoginGridItem _itemMono)
    {
        return new WCGPGUIWndSDKLoginGridItem(_itemMono);
    }

    protected override void _onDiscard()
    {
        _m_lItemList = null;
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
        if (null != _m_lItemList)
        {
            // Reset only empties the tracking list; the item windows themselves are not removed
            // here.
            _m_lItemList.Clear();
        }
    }

    protected override void _onShowWnd()
    {
    }

    protected override void _onWndInitDone()
    {
        // The list is created at init, so refreshSDKLoginGrid requires init to have run.
        _m_lItemList = new List<WCGPGUIWndSDKLoginGridItem>();
    }

    public void refreshSDKLoginGrid()
    {
        List<WCGSDKLoginPlatformInfo> tmpList = WCGSingleton<WCGSDKDataMgr>.instance.sdkLoginPlatformList;

        int tmpIdx = 0;
        WCGPGUIWndSDKLoginGridItem tmpItemWnd = null;
        WCGSDKLoginPlatformInfo tmpLoginInfo = null;
        for (tmpIdx = 0; tmpIdx < tmpList.Count; ++tmpIdx)
        {
            tmpLoginInfo = tmpList[tmpIdx];
            // Example: with 2 items and 3 platforms, indexes 0 and 1 reuse items and index 2 adds
            // a new one.
            if (tmpIdx >= _m_lItemList.Count)
            {
                tmpItemWnd = addItemWnd();
                if (null == tmpItemWnd)
                {
                    // A failed add skips that platform and leaves no placeholder in the list.
                    continue;
                }

                _m_lItemList.Add(tmpItemWnd);
            }
            else
            {
                tmpItemWnd = _m_lItemList[tmpIdx];
            }

            tmpItemWnd.refreshItem(tmpLoginInfo);
        }

        // 移除多余的
        for (tmpIdx = _m_lItemList.Count - 1; tmpIdx >= tmpList.Count; --tmpIdx)
        {
            tmpItemWnd = _m_lItemList[tmpIdx];
            removeItemWnd(tmpItemWnd);
            _m_lItemList.Remove(tmpItemWnd);
        }
    }

	protected List<WCGPGUIWndSDKLoginGridItem> _m_lItemList;
}
