/*
 * Fills the settlement screen's player list for one camp and reuses row windows across calls.
 * setPlayerList writes the camp score, binds each team entry to a row, adds rows when there are
 * more teams than rows and removes the surplus from the end. _m_lItemList mirrors the rows the
 * container added and is created in _onWndInitDone, so setPlayerList needs init first.
 */
using System;
using System.Collections.Generic;
using GarvaFen;

public class WCGGGUIWndBattleSettlementPlayerGrid : _ATALUGUISubWndBasicContainer
    <WCGGGUIMonoPlayerData, WCGGGUIMonoBattleSettlementPlayerGrid, WCGGGUIWndPlayerData>
{
    List<WCGGGUIWndPlayerData> _m_lItemList = null;
    WCGBattleResult.BattleResultCamp _m_brcCampData;

    public WCGGGUIWndBattleSettlementPlayerGrid(WCGGGUIMonoBattleSettlementPlayerGrid _containerMono)
        : base(_containerMono)
    {

    }

    protected override WCGGGUIWndPlayerData _createItemWnd(WCGGGUIMonoPlayerData _itemMono)
    {
        return new WCGGGUIWndPlayerData(_itemMono);
    }

    protected override void _onShowWnd()
    {

    }

    protected override void _onHideWnd()
    {

    }

    /// <summary>
    /// Reset resets each row and discard discards it; both forget the rows without calling
    /// removeItemWnd.
    /// </summary>
    protected override void _onReset()
    {
        if (null != _m_lItemList)
        {
            WCGGGUIWndPlayerData subWnd = null;
            for (int i = 0; i < _m_lItemList.Count; i++)
            {
                subWnd = _m_lItemList[i];
                if (null == subWnd)
                {
                    continue;
                }
                subWnd.resetWnd();
            }
            _m_lItemList.Clear();
        }
    }

    protected override void _onDiscard()
    {
        if (null != _m_lItemList)
        {
            WCGGGUIWndPlayerData subWnd = null;
            for (int i = 0; i < _m_lItemList.Count; i++)
            {
                subWnd = _m_lItemList[i];
                if (null == subWnd)
                {
                    continue;
                }
                subWnd.discard();
            }
            _m_lItemList.Clear();
            _m_lItemList = null;
        }
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
        _m_lItemList = new List<WCGGGUIWndPlayerData>();
    }

    public void setPlayerList(WCGBattleResult.BattleResultCamp _campData)
    {
        if (null == _campData)
        {
            return;
        }
        ALUGUICommon.setLabelTxt(wnd.ScoreText, _campData.score);


        List<WCGBattleResult.BattleGroupInfo> tempList = _campData.battleTeamList;
        WCGGGUIWndPlayerData itemWnd = null;
        WCGBattleResult.BattleGroupInfo tempData = null;

        int wndListIndex = 0;
        int tempListIndex = 0;
        // Entry n reuses row n when it exists, otherwise a row is added. wndListIndex counts
        // entries actually bound, so with 4 rows and 2 teams it ends at 2 and the loop below
        // removes rows 3 then 2, working from the end so indexes stay valid.
        for (tempListIndex = 0; tempListIndex < tempList.Count; tempListIndex++)
        {
            tempData = tempList[tempListIndex];
            if (null == tempData)
            {
                continue;
            }
            if (tempListIndex >= _m_lItemList.Count)
            {
                itemWnd = addItemWnd();
                if (null == itemWnd)
                {
                    continue;
                }
                _m_lItemList.Add(itemWnd);
            }
            else
            {
                itemWnd = _m_lItemList[tempListIndex];
            }
            itemWnd.setItem(tempData);
            wndListIndex++;
        }

        for (tempListIndex = _m_lItemList.Count - 1; tempListIndex >= wndListIndex; tempListIndex--)
        {
            itemWnd = _m_lItemList[tempListIndex];
            removeItemWnd(itemWnd);
            _m_lItemList.Remove(itemWnd);
        }
    }
}
