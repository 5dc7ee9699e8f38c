/*
 * Container sub-window holding one bind item for each login platform other than GUEST.
 * refreshSDKLoginGrid walks sdkLoginPlatformList, reuses existing items in order, adds new ones
 * through the base container's addItemWnd, and then removes any surplus items from the end.
 */
using System;
using System.Collections.Generic;
using GarvaFen;

using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIWndSDKBindGrid : _ATALUGUISubWndBasicContainer<
                                WCGGGUIMonoSDKBindGridItem, 
                                WCGGGUIMonoSDKBindGrid, 
                                WCGGGUIWndSDKBindGridItem>
{
//-----------------字段----------------------------------------------------
    private List<WCGGGUIWndSDKBindGridItem>         _m_lItemList                    = null;

//-----------------接口----------------------------------------------------
    public WCGGGUIWndSDKBindGrid(WCGGGUIMonoSDKBindGrid _containerMono) : base(_containerMono) {}
    
    protected override WCGGGUIWndSDKBindGridItem _createItemWnd(WCGGGUIMonoSDKBindGridItem _itemMono)
    {
        return new WCGGGUIWndSDKBindGridItem(_itemMono);
    }
    protected override void _onDiscard()
    {
        _m_lItemList            = null;
    }
    protected override void _onHideWnd()
    {
    }
    /// <summary>
    /// Reset only empties this tracking list; the item windows themselves are left to the base
    /// container.
    /// </summary>
    protected override void _onReset()
    {
        if (_m_lItemList != null)
        {
            _m_lItemList.Clear();
        }
    }
    protected override void _onShowWnd()
    {
    }
    protected override void _onWndInitDone()
    {
        _m_lItemList        = new List<WCGGGUIWndSDKBindGridItem>();
    }

    public void refreshSDKLoginGrid()
    {
        List<WCGSDKLoginPlatformInfo> loginList = WCGSingleton<WCGSDKDataMgr>.instance.sdkLoginPlatformList;
        // i walks the platform list; j counts the items filled so far and is the index of the next
        // item to reuse.
        int i = 0;
        int j = 0;
        WCGGGUIWndSDKBindGridItem item = null;
        WCGSDKLoginPlatformInfo loginInfo = null;

        for (i = 0; i < loginList.Count; i++)
        {
            loginInfo           = loginList[i];
            // Guest login is never offered as a bind target.
            if (loginInfo.loginType == EWCGAppLoginPlatformType.GUEST)
            {
                continue;
            }

            if (j >= _m_lItemList.Count)
            {
                item            = addItemWnd();
                // If no item can be added, the platform is skipped without advancing j.
                if (item == null)
                {
                    continue;
                }

                _m_lItemList.Add(item);
            }
            else
            {
                item            = _m_lItemList[j];
            }
            item.refreshItem(loginInfo);
            j++;
        }

        // Trims from the end so the indices stay valid, e.g. 4 items and 2 non-guest platforms
        // give j = 2, and items 3 then 2 are removed.
        for (i = _m_lItemList.Count - 1; i >= j; i--)
        {
            item                = _m_lItemList[i];
            removeItemWnd(item);
            _m_lItemList.Remove(item);
        }
    }
   
   
}
