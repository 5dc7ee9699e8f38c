/*
 * Builds a scrolling grid of the cards that can be upgraded, and opens the card-detail scene when
 * one is clicked. setCardList clears the previous entries and takes every card in the
 * WHOLE_CARD_NOT_CARD_UP state from the card manager. It wraps each one in a
 * WCGGGUIWndCanUpCardInfo, sorts the list and sets the grid's item count, after which the base
 * grid fills each slot through _refreshItemwnd. All entries share one resource container, and
 * _clearAllActor discards it before the entries themselves. The list exists only after
 * _onWndInitDone, so clearing before then does nothing.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using GarvaFen;
using LitJson;

/// <summary>
/// 可升级式卡片网格窗口
/// </summary>
public class WCGGGUIWndCanUpCardGrid : _AALUGUIBasicGridSubWnd<WCGGGUIMonoCanUpCardItem, WCGGGUIMonoCanUpCardGrid, WCGGGUIWndCanUpCardItem>
{
    /// <summary>
    /// Sorted entries behind the grid; entry i feeds item slot i.
    /// </summary>
    private List<WCGGGUIWndCanUpCardInfo> _m_lCardInfoList;
    /// <summary>
    /// One container shared by every entry, so all their icon objects are created in the same
    /// place.
    /// </summary>
    private ALResObjListContainer _m_rcResContainer;

    public Action<WCGCardInfo,bool> onSetCardSelect;

    public WCGGGUIWndCanUpCardGrid(WCGGGUIMonoCanUpCardGrid _containerMono)
        : base(_containerMono)
    {
        _m_rcResContainer = new ALResObjListContainer();
    }

    protected override WCGGGUIWndCanUpCardItem _createItemWnd(WCGGGUIMonoCanUpCardItem _itemMono)
    {
        WCGGGUIWndCanUpCardItem l_retWnd = new WCGGGUIWndCanUpCardItem(_itemMono);
        l_retWnd.clickDelegate += _onClickActor;

        return l_retWnd;
    }

    protected override void _refreshItemwnd(WCGGGUIWndCanUpCardItem _itemWnd, int _itemIdx)
    {
        // Slots past the end of the list get null, which resets the item and clears its card, so
        // _onClickActor ignores clicks on it.
        if (_itemIdx >= _m_lCardInfoList.Count)
        {
            _itemWnd.setCanUpCardItem(null);
            return;
        }

        WCGGGUIWndCanUpCardInfo lt_cardInfo = _m_lCardInfoList[_itemIdx];
        // Only the first refresh of an entry starts its icon load; later calls pass no callback
        // and change nothing.
        lt_cardInfo.loadTexture();

        _itemWnd.setCanUpCardItem(lt_cardInfo.CardInfo);
    }

    protected override void _onShowWnd()
    { }

    protected override void _onHideWnd()
    { }

    protected override void _onReset()
    {
        _clearAllActor();
    }

    protected override void _onDiscard()
    {
        _clearAllActor();
        if (_m_lCardInfoList != null)
        {
            _m_lCardInfoList.Clear();
        }

        onSetCardSelect = null;
    }

    protected override void _onWndInitDone()
    {
        if (wnd == null)
        {
            return;
        }

        _m_lCardInfoList = new List<WCGGGUIWndCanUpCardInfo>();

        onSetCardSelect = null;
    }


    public void setCardList()
    {
        _clearAllActor();


        WCGCardInfo lt_card = null;
        for (int i = 0; i < WCGSingleton<WCGCardInfoMgr>.instance.cardCount; i++)
        {
            lt_card = WCGSingleton<WCGCardInfoMgr>.instance.getCardInfoByIdx(i);
            if (lt_card == null)
            {
                continue;
            }

            if (lt_card.CardState == EWCGCradItemState.WHOLE_CARD_NOT_CARD_UP)
            {
                _m_lCardInfoList.Add(new WCGGGUIWndCanUpCardInfo(lt_card, _m_rcResContainer));
            }
        }
        // Uses the entries' CompareTo: ascending recommend_condition, then ascending actor id.
        _m_lCardInfoList.Sort();

        _refreshAllItem();

        // The no-item tip is shown only when no card qualified.
        ALUGUICommon.setGameObjEnable(wnd.goNoItemTip, _m_lCardInfoList == null || _m_lCardInfoList.Count == 0);
    }


    protected void _refreshAllItem()
    {
        if (_m_lCardInfoList == null)
        {
            setItemCount(0);
        }
        else
        {
            setItemCount(_m_lCardInfoList.Count);
        }
    }

    protected void _clearAllActor()
    {
        if (_m_lCardInfoList == null)
        {
            return;
        }

        _m_rcResContainer.discard();

        WCGGGUIWndCanUpCardInfo lt_cardInfo = null;
        for (int i = 0; i < _m_lCardInfoList.Count; i++)
        {
            lt_cardInfo = _m_lCardInfoList[i];
            if (lt_cardInfo == null)
            {
                continue;
            }

            lt_cardInfo.discard();
        }

        _m_lCardInfoList.Clear();
    }


    protected void _onClickActor(WCGGGUIWndCanUpCardItem _gridItem)
    {
        // A reset slot has no card, so a click on it opens nothing.
        if ((_gridItem==null)||(_gridItem.cardInfo==null))
        {
            return;
        }

        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCanUpCardDetail>.instance.EnterScene(_gridItem.cardInfo);
    }
}
