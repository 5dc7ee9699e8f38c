/*
 * Race card page: a row of race tabs and several card-atlas grids, one per actor type and
 * recommend condition set in the mono. Choosing a tab selects it, updates the unlocked-count label
 * for that race and asks every grid to show that race, and each grid keeps only its own kind of
 * card. Card updates are sent to the first grid whose actor type and recommend condition match the
 * card, then the unlocked count and tab red tips are refreshed. The lists are created in
 * _onWndInitDone and are expected before refreshWnd, onCardUpdate or a tab click.
 */
using UnityEngine;
using System.Collections.Generic;
using GarvaFen;

// 种族卡牌窗口
public class WCGGGUIWndRaceCard : _ATALBasicUISubWnd<WCGGGUIMonoRaceCard> 
{
    #region field
    private List<WCGGGUIWndCommonRaceTabItem> _m_lRaceTabList;
    /// <summary>
    /// One grid per mono entry; a null entry is skipped, so indices need not match the mono list.
    /// </summary>
    private List<WCGGGUIWndCardAtlasGrid> _m_lRaceCardGridList;

    /// <summary>
    /// The tab currently selected; a click on it again is ignored, which also keeps the grids from
    /// reloading.
    /// </summary>
    private WCGGGUIWndCommonRaceTabItem selectRaceItem = null;

    /// <summary>
    /// Scratch references used by the loops below; they hold no state between calls.
    /// </summary>
    private WCGGGUIWndCommonRaceTabItem tmpTabWndItem = null;
    private WCGGGUIWndCardAtlasGrid tmpRaceCardGrid = null;
    #endregion

    #region construc
    public WCGGGUIWndRaceCard(WCGGGUIMonoRaceCard _wnd) : base(_wnd) 
    {

    }
    #endregion

    #region method
    // ==================================================
    // _override functions.
    // ==================================================

    protected override void _onShowWnd() 
    {

    }

    /// <summary>
    /// Calls clickSelectButton on the first non-null tab whose object is active and stops, then
    /// refreshes every tab's red tip.
    /// </summary>
    public void refreshWnd() 
    {
        WCGGGUIWndCommonRaceTabItem tabItem = null;
        for (int i = 0; i < _m_lRaceTabList.Count; ++i)
        {
            tabItem = _m_lRaceTabList[i];
            // Inactive tabs are passed over, so a hidden race is never picked as the default.
            if (tabItem == null || !tabItem.go.activeSelf) 
                continue;

            tabItem.clickSelectButton();
            break;
        }
        _showTabRedTip();
    }

    protected override void _onHideWnd() 
    {
    }

    protected override void _onReset()
    {
        if (_m_lRaceTabList != null)
        {
            for (int i = 0; i < _m_lRaceTabList.Count; i++)
            {
                tmpTabWndItem = _m_lRaceTabList[i];
                if (tmpTabWndItem == null) continue;
                tmpTabWndItem.resetWnd();
            }
        }

        if (_m_lRaceCardGridList != null)
        {
            for (int i = 0; i < _m_lRaceCardGridList.Count; i++)
            {
                tmpRaceCardGrid = _m_lRaceCardGridList[i];
                if (tmpRaceCardGrid != null)
                    tmpRaceCardGrid.resetWnd();
            }
        }
    }

    protected override void _onDiscard()
    {
        if (_m_lRaceTabList != null)
        {
            for (int i = 0; i < _m_lRaceTabList.Count; i++)
            {
                tmpTabWndItem = _m_lRaceTabList[i];
                if (tmpTabWndItem == null) continue;
                tmpTabWndItem.discard();
            }
            _m_lRaceTabList.Clear();
        }

        if (_m_lRaceCardGridList != null)
        {
            for (int i = 0; i < _m_lRaceCardGridList.Count; i++)
            {
                tmpRaceCardGrid = _m_lRaceCardGridList[i];
                if (tmpRaceCardGrid != null)
                    tmpRaceCardGrid.discard();
            }
            _m_lRaceCardGridList.Clear();
        }
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
            return;

        _m_lRaceTabList = new List<WCGGGUIWndCommonRaceTabItem>();
        _m_lRaceCardGridList = new List<WCGGGUIWndCardAtlasGrid>();

        if (wnd.monoRaceTabList != null)
        {
            for (int i = 0; i < wnd.monoRaceTabList.Count; ++i)
            {
                tmpTabWndItem = new WCGGGUIWndCommonRaceTabItem(wnd.monoRaceTabList[i]);
                _m_lRaceTabList.Add(tmpTabWndItem);
                // Every tab reports clicks to _onClickRace, which drives the grids.
                tmpTabWndItem.clickDelegate += _onClickRace;
            }
        }

        if (wnd.raceCardGridList != null)
        {
            WCGGUIRaceCardData tmpData = null;
            for (int i = 0; i < wnd.raceCardGridList.Count; ++i)
            {
                tmpData = wnd.raceCardGridList[i];
                if (tmpData == null) continue;

                // Each grid gets its actor type and recommend condition from its mono entry, which
                // become that grid's card filter.
                tmpRaceCardGrid = new WCGGGUIWndCardAtlasGrid(tmpData.monoCardGrid, tmpData.actorType, tmpData.recommend_condition);
                _m_lRaceCardGridList.Add(tmpRaceCardGrid);
            }
        }
    }

    // ==================================================
    // custom functions.
    // ==================================================

    /// <summary>
    /// 展示tab的红点显示
    /// </summary>
    private void _showTabRedTip() 
    {
        // Each tab decides its own red tip; this only asks all of them to refresh.
        for (int i = 0; i < _m_lRaceTabList.Count; ++i) 
        {
            _m_lRaceTabList[i].showRedTip();
        }
    }

    private void _showUnlockCardNum() 
    {
        if (selectRaceItem == null)
            return;

        // 初始化进度，卡牌解锁情况
        WCGRaceCardInfo raceCards = WCGCardInfoMgr.instance.getRaceCard(selectRaceItem.wnd.raceId);
        // A race with no card data shows 0 of 0 rather than leaving the old numbers.
        int nCurCount = raceCards != null ? raceCards.unlockCardCount : 0;
        int nMaxCount = raceCards != null ? raceCards.cardListCount : 0;
        ALUGUICommon.setLabelTxt(wnd.txtUnlockCardNum, WCGTextTranslate.instance.getLanguage("#*unlock_card_num", nCurCount, nMaxCount));
    }

    /// <summary>
    /// 卡牌图鉴状态发生改变.
    /// </summary>
    /// <param name="_refObj"></param>
    public void onCardUpdate(WCGActorRefObj _refObj, WCGActorLevel _level) 
    {
        if (_refObj == null)
            return;

        // Only the first grid whose actor type and recommend condition both equal the card's is
        // updated.
        WCGGGUIWndCardAtlasGrid targetGrid = _m_lRaceCardGridList.Find(subWnd => subWnd.ActorType == _refObj.actor_type && subWnd.RecommendCondition == _refObj.recommend_condition);
        if (targetGrid != null)
            targetGrid.onCardUpdate(_refObj, _level);

        // The count and red tips are refreshed after the grid, even when no matching grid was
        // found.
        _showUnlockCardNum();
        _showTabRedTip();
    }
    #endregion

    #region collback
    /// <summary>
    /// 点击Tab子窗口按钮.
    /// </summary>
    /// <param name="_tabItem"></param>
    protected void _onClickRace(WCGGGUIWndCommonRaceTabItem _tabItem)
    {
        // 判断
        if (_tabItem == null || selectRaceItem == _tabItem) 
            return;

        // The old tab is deselected before the new one is stored and selected, so only one tab
        // shows as selected.
        if (selectRaceItem != null)
            selectRaceItem.setSelected(false);

        selectRaceItem = _tabItem;
        if (selectRaceItem != null) 
        {
            selectRaceItem.setSelected(true);
            _showUnlockCardNum();
            for (int i = 0; i < _m_lRaceCardGridList.Count; ++i)
            {
                tmpRaceCardGrid = _m_lRaceCardGridList[i];
                if (tmpRaceCardGrid == null)
                    continue;

                // The same race id goes to every grid; each grid skips the reload if it already
                // shows that race.
                tmpRaceCardGrid.setItemsList(selectRaceItem.wnd.raceId);
            }
        }
    }
    #endregion

    /// <summary>
    /// The object of the item that shows card _actorId in the race's grids, or null.
    /// </summary>
    public GameObject getItemGameObj(long _actorId)
    {
        GameObject go = null;
        // The loop stops at the first grid that returns an object, so a card shown in two grids
        // yields the first grid's item.
        for (int i = 0; null == go && null != _m_lRaceCardGridList && i < _m_lRaceCardGridList.Count; ++i)
        {
            if (_m_lRaceCardGridList[i] != null)
                go = _m_lRaceCardGridList[i].getItemGameObj(_actorId);
        }
        return go;
    }
}
