/*
 * Builds one summon stone item window for each stone state info at init and keeps those items
 * current. At init it asks the stone manager for its state infos and adds a shown, filled item for
 * each non-null one. While the grid is shown, it listens for the manager's state-change event and
 * refreshes the item at the changed position. RefreshContent refreshes every item.
 */
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndSummonStoneGrid : _ATALUGUISubWndBasicContainer<WCGGGUIMonoSummonStoneItem, WCGGGUIMonoSummonStoneGrid, WCGGGUIWndSummonStoneItem>
{
    /// <summary>
    /// Built only at init, in the order of the manager's info list. Null infos are skipped rather
    /// than given a slot.
    /// </summary>
    List<WCGGGUIWndSummonStoneItem> _m_items = null;


    public WCGGGUIWndSummonStoneGrid(WCGGGUIMonoSummonStoneGrid _containerMono) : base(_containerMono)
    {
    }

    protected override WCGGGUIWndSummonStoneItem _createItemWnd(WCGGGUIMonoSummonStoneItem _itemMono)
    {
        return new WCGGGUIWndSummonStoneItem(_itemMono);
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
        if (_m_items!=null)
        {
            _m_items.Clear();
        }
        _m_items = null;
    }

    protected override void _onReset()
    {

    }

    protected override void _onHideWnd()
    {
        // Unsubscribed on hide to match the subscription made on show.
        WCGSingleton<SummonStoneMgr>.instance.AcStoneStateChg -= _chgState;
    }

    protected override void _onShowWnd()
    {

        WCGSingleton<SummonStoneMgr>.instance.AcStoneStateChg += _chgState;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        _m_items = new List<WCGGGUIWndSummonStoneItem>();

        WCGGGUIWndSummonStoneItem wTmp = null;
        List<SummonStoneStateInfo> infoList = WCGSingleton<SummonStoneMgr>.instance.SummonStoneStateInfos;
        if (infoList==null)
        {
            return;
        }
        for (int i = 0; i < infoList.Count; i++)
        {
            if (infoList[i]==null)
            {
                continue;
            }
            wTmp = addItemWnd();
            wTmp.showWnd();
            wTmp.SetData(infoList[i]);
            _m_items.Add(wTmp);
        }
    }

    void _chgState(int _pos)
    {
        // The changed position is used directly as a list index, and positions past the end are
        // ignored.
        if (_m_items==null||_pos>=_m_items.Count||_m_items[_pos]==null)
        {
            return;
        }
        _m_items[_pos].RefreshState();
    }

    public void RefreshContent()
    {
        if (_m_items==null)
        {
            return;
        }
        for (int i = 0; i < _m_items.Count; i++)
        {
            if (_m_items[i]==null)
            {
                continue;
            }

            _m_items[i].RefreshState();
        }
    }
}
