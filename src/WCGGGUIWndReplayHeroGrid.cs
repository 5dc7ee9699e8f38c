/*
 * Builds and refreshes one team's row of hero item windows in a replay view. initHeroList clears
 * the container, then adds, shows and binds one item for each non-null hero entry in the team's
 * hero manager, keeping the items in _m_lChildItemList as well as in the base container.
 * refreshHeroList and refreshHeroProgress pass a per-item callback to the base refreshAllItem: the
 * first redraws the whole item view, the second only its timers and bars.
 */
using UnityEngine;
using System.Collections.Generic;
using GarvaFen;

//-------------------------------------------------------------
public class WCGGGUIWndReplayHeroGrid : _ATALUGUISubWndBasicContainer<WCGGGUIMonoReplayHeroItem, WCGGGUIMonoReplayHeroGrid, WCGGGUIWndReplayHeroItem>
//============================================================= 
{
    /// <summary>
    /// Team whose heroes are listed. Only initHeroList sets it, and only for a non-null team;
    /// discard clears it.
    /// </summary>
    protected WCGBattleTeam _m_btTeam = null;

    /// <summary>
    /// Items from the last initHeroList, in hero-manager order with null entries skipped. The list
    /// is created in _onWndInitDone only when a window exists, so reset, discard and initHeroList
    /// rely on that having run.
    /// </summary>
    public List<WCGGGUIWndReplayHeroItem> _m_lChildItemList = null;

    private WCGGGUIWndReplayHeroItem _m_tTmpItem = null;

    public WCGGGUIWndReplayHeroGrid(WCGGGUIMonoReplayHeroGrid _containerMono) : base(_containerMono) { }

    protected override WCGGGUIWndReplayHeroItem _createItemWnd(WCGGGUIMonoReplayHeroItem _itemMono)
    {
        return new WCGGGUIWndReplayHeroItem(_itemMono);
    }

    protected override void _onShowWnd()
    {

    }

    protected override void _onHideWnd()
    {

    }

    protected override void _onDiscard()
    {
        _m_btTeam = null;

        _m_lChildItemList.Clear();
    }

    protected override void _onReset()
    {
        _m_lChildItemList.Clear();
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        _m_lChildItemList = new List<WCGGGUIWndReplayHeroItem>();
    }

    /// <summary>
    /// Clearing happens before the null check, so passing null empties the grid but leaves the
    /// previously stored team in _m_btTeam.
    /// </summary>
    public void initHeroList(WCGBattleTeam _battleTeam)
    {
        WCGActorHeroMgr.WCGActorHeroInfo _hero_info = null;
        WCGGGUIWndReplayHeroItem _hero_wnd = null;

        int _creat_count = 0;

        _m_lChildItemList.Clear();
        clearAll();

        if (_battleTeam == null)
        {
            return;
        }

        _m_btTeam = _battleTeam;

        for (int _hero_index = 0; _hero_index < _m_btTeam.heroMgr.Count; ++_hero_index)
        {
            _hero_info = _m_btTeam.heroMgr[_hero_index];

            if (_hero_info == null)
            {
                continue;
            }

            // The item is shown and scaled before setHeroRef, which loads its icon and pushes the
            // hero's state into the animator and bars.
            _hero_wnd = addItemWnd();
            _hero_wnd.showWnd();
            _hero_wnd.setScale(1f);
            _hero_wnd.setHeroRef(_m_btTeam, _hero_info);
            _creat_count++;

            _m_lChildItemList.Add(_hero_wnd);
        }
    }

    public void refreshHeroList()
    {
        refreshAllItem(_refreshItem);
    }

    public void refreshHeroProgress()
    {
        refreshAllItem(_refreshState);
    }

    private void _refreshItem(WCGGGUIWndReplayHeroItem _item)
    {
        if (_item == null) { return; }
        _item.refreshHeroItem();
    }
    private void _refreshState(WCGGGUIWndReplayHeroItem _item)
    {
        if (_item == null) { return; }
        _item.refreshStateInfo();
    }
}
