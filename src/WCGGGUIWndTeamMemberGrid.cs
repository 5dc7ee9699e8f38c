/*
 * Shows the team members as a list of item windows and keeps that list matched to the members.
 * setItemsList reuses existing rows, creates more through the base container as needed, removes
 * extra rows from the end, and records whether clicking may change the lineup. The other methods
 * find rows by the member's uid in order to play the error animation on the own row, toggle the
 * lineup-change frame, redraw a member, or give a member a new lineup built from chosen cards.
 * _m_lItemList is created in _onWndInitDone, and the methods after setItemsList check it for null.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndTeamMemberGrid : _ATALUGUISubWndBasicContainer<WCGGGUIMonoTeamMemberGridItem, WCGGGUIMonoTeamMemberGrid, WCGGGUIWndTeamMemberGridItem>
{
    /// <summary>
    /// Rows in display order; after setItemsList, row i shows player i.
    /// </summary>
    private List<WCGGGUIWndTeamMemberGridItem> _m_lItemList = null;
    //点击自己的一行能否打开换阵容（随机卡牌模式下不能）
    private bool _m_bIsCanChangeLineup = true;

    public WCGGGUIWndTeamMemberGrid(WCGGGUIMonoTeamMemberGrid _containerMono)
        : base(_containerMono)
    {
    }


    public List<WCGGGUIWndTeamMemberGridItem> ItemList
    {
        get { return _m_lItemList; }
    }
   
    protected override WCGGGUIWndTeamMemberGridItem _createItemWnd(WCGGGUIMonoTeamMemberGridItem _itemMono)
    {
        return new WCGGGUIWndTeamMemberGridItem(_itemMono);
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
    }

    protected override void _onWndInitDone()
    {
        _m_lItemList = new List<WCGGGUIWndTeamMemberGridItem>();
    }

    public void setItemsList(List<WCGTeamMemberInfo> _playerList, bool _isCanChangeLineup = true)
    {
        // The flag is stored even when the list is null, so later refreshItem calls still use it.
        _m_bIsCanChangeLineup = _isCanChangeLineup;
        if (null == _playerList)
            return;
        WCGGGUIWndTeamMemberGridItem _itemWnd = null;
        WCGTeamMemberInfo _playerInfo = null;
        int i = 0;
        int toInitCount = 0;
        for (i = 0; i < _playerList.Count; i++)
        {
            _playerInfo = _playerList[i];
            if (i >= _m_lItemList.Count)
            {
                _itemWnd = addItemWnd();
                if (null == _itemWnd)
                {
                    continue;
                }
                _m_lItemList.Add(_itemWnd);
            }
            else
            {
                _itemWnd = _m_lItemList[i];
            }
            // Each row gets its player as a team member together with the total player count; the
            // other flags are off.
            _itemWnd.refreshItem(_playerInfo, true, false, false, _playerList.Count, false);
            _itemWnd.IsCanChangeLineup = _isCanChangeLineup;
            // Counts the rows that were filled, which marks where the trimming below starts.
            toInitCount++;
        }
        // Walks backward so that removing from the end leaves lower indexes in place; for example,
        // 5 rows and 3 players remove row 4 and then row 3.
        for (i = _m_lItemList.Count - 1; i >= toInitCount; i--)
        {
            _itemWnd = _m_lItemList[i];
            removeItemWnd(_itemWnd);
            _m_lItemList.Remove(_itemWnd);
        }
    }

    /// <summary>
    /// 阵容错误提示
    /// </summary>
    public void showLineUpError()
    {
        // Only the local player's row plays the error animation.
        WCGGGUIWndTeamMemberGridItem _itemWnd;
        if (_m_lItemList != null)
        {
            for (int i = 0; i < _m_lItemList.Count; i++)
            {
                _itemWnd = _m_lItemList[i];
                if (null == _itemWnd)
                {
                    continue;
                }
                if (_itemWnd.IsSelf)
                    _itemWnd.showError();
            }
        }
    }

    /// <summary>
    /// 显示换阵边框
    /// </summary>
    /// <param name="_uid"></param>
    /// <param name="_Changing"></param>
    public void chgLineUpShow(long _uid,bool _Changing)
    {
        if (_m_lItemList == null)
            return;
        WCGGGUIWndTeamMemberGridItem _itemWnd;
        for (int i = 0; i < _m_lItemList.Count; i++)
        {
            _itemWnd = _m_lItemList[i];
            if (null == _itemWnd)
            {
                continue;
            }
            if (_itemWnd.Uid == _uid)
            {
                _itemWnd.ChgLineUpShow(_Changing);
            }
        }

    }

    /// <summary>
    /// 刷新某个队员的显示（随机卡牌模式下队友选了卡）
    /// </summary>
    public void refreshItem(long _uid, WCGTeamMemberInfo _playerInfo)
    {
        if (_m_lItemList == null)
            return;
        for (int i = 0; i < _m_lItemList.Count; i++)
        {
            if (_m_lItemList[i] != null && _m_lItemList[i].Uid == _uid)
            {
                // Passes the current row count as the player count.
                _m_lItemList[i].refreshItem(_playerInfo, true, false, false, _m_lItemList.Count, false);
                _m_lItemList[i].IsCanChangeLineup = _m_bIsCanChangeLineup;
            }
        }
    }

    /// <summary>
    /// 用选中的卡牌刷新某个队员的阵容（随机卡牌模式下自己选了卡）
    /// </summary>
    public void RefreshItemLineup(long _uid, List<Common.Common_ActorInfo> _actorList, List<Common.Common_ActorInfo> _heroList)
    {
        if (_m_lItemList == null)
            return;
        WCGGGUIWndTeamMemberGridItem _itemWnd;
        for (int i = 0; i < _m_lItemList.Count; i++)
        {
            _itemWnd = _m_lItemList[i];
            if (null == _itemWnd || _itemWnd.Uid != _uid || null == _itemWnd.MemberInfo)
            {
                continue;
            }
            // The new lineup keeps the member's previous race id, or 0 when there is none, and
            // takes the given actor and hero lists.
            Common.Common_Lineup _lineup = new Common.Common_Lineup();
            _lineup.setRaceId(_itemWnd.MemberInfo.LineUpInfo == null ? 0 : _itemWnd.MemberInfo.LineUpInfo.RaceID);
            _lineup.setActorList(_actorList);
            _lineup.setHeroActorList(_heroList);
            _itemWnd.MemberInfo.refreshLineUpInfo(_lineup);
            // refreshItem scans all rows again for this uid and redraws them with the updated
            // info.
            refreshItem(_uid, _itemWnd.MemberInfo);
        }
    }
}
