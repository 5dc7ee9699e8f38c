/*
 * Keeps a reusable list of speed-up item windows in step with the bag's props items.
 * RefreshContent fetches the props list and pairs each item with the window at the same index.
 * When the list of windows is shorter, it creates new windows with addItemWnd and appends them. It
 * then shows and fills each window and hides the windows past the filled count. Windows are reused
 * across refreshes rather than rebuilt.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndSummonSpeedItemGrid : _ATALUGUISubWndBasicContainer<WCGGGUIMonoSummonSpeedItem, WCGGGUIMonoSummonSpeedItemGrid,WCGGGUIWndSummonSpeedItem>
{
    /// <summary>
    /// Index-aligned with the bag props list on each refresh. It can grow but is never shrunk here,
    /// only cleared on discard.
    /// </summary>
    List<WCGGGUIWndSummonSpeedItem> _m_wItems = null;
    public WCGGGUIWndSummonSpeedItemGrid(WCGGGUIMonoSummonSpeedItemGrid _containerMono) : base(_containerMono)
    {

    }

    protected override WCGGGUIWndSummonSpeedItem _createItemWnd(WCGGGUIMonoSummonSpeedItem _itemMono)
    {
        return new WCGGGUIWndSummonSpeedItem(_itemMono);
    }

    protected override Texture _defaultReplaceTexture
    {
        get { return null; }
    }

    protected override _AALUITextureCacheMgr _textureCacheMgr
    {
        get { return null; }
    }

    protected override void _onDiscard()
    {
        if (_m_wItems != null)
        {
            _m_wItems.Clear();
        }
        _m_wItems = null;
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
    }

    protected override void _onShowWnd()
    {
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        _m_wItems = new List<WCGGGUIWndSummonSpeedItem>();
    }

    public void RefreshContent()
    {
        // Builds the list here too, so a refresh that runs before init still has a list to fill.
        if (_m_wItems == null)
        {
            _m_wItems = new List<WCGGGUIWndSummonSpeedItem>();
        }

        List<WCGBagItem> itemList = WCGSingleton<WCGBagMgr>.instance.getItemListByType(EWCGBagItemType.PROPS);
        WCGGGUIWndSummonSpeedItem wTmp = null;
        int tmpShowNum = 0;
        for (int i = 0; i < itemList.Count; i++)
        {
            if (i >= _m_wItems.Count)
            {
                wTmp = addItemWnd();
                _m_wItems.Add(wTmp);
            }
            else
            {
                wTmp = _m_wItems[i];
            }

            if (wTmp == null)
            {
                continue;
            }

            wTmp.showWnd();
            wTmp.SetData(itemList[i]);
            tmpShowNum++;
        }

        // Example: five windows and three props fill windows 0 to 2, and this loop hides windows 3
        // and 4.
        for (int i = tmpShowNum; i < _m_wItems.Count; i++)
        {
            if (_m_wItems[i] != null)
            {
                _m_wItems[i].hideWnd();
            }
        }

    }
}
