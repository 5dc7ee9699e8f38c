/*
 * Friend list container for the invite bar: it orders the friends reported by WCGFriendMgr, shows
 * an online/total counter, and binds one reused item window per friend. Friends are sorted by UID
 * ascending and then grouped as online idle, online custom-teaming, other online and offline,
 * keeping UID order within each group. Item windows are reused by index, created through
 * addItemWnd when too few exist and removed from the end when too many remain. Each new item has
 * its invite click routed to ClickInviteBtnDelegate.
 */
using System;
using System.Collections.Generic;
using GarvaFen;

public class WCGGGUIWndFriendInviteListGrid : _ATALUGUISubWndBasicContainer<
                                               WCGGGUIMonoFriendInviteListGridItem,
                                               WCGGGUIMonoFriendInviteListGrid,
                                               WCGGGUIWndFriendInviteListGridItem>
{
    private List<WCGGGUIWndFriendInviteListGridItem> _m_lFriendItemList ;

    //1.Delegate
    private Action<WCGFriendInfo> _m_dClickInviteBtnDelegate;

    /// <summary>
    /// Online and total counts, set as a side effect of _getFriendList and read right after it for
    /// the counter text.
    /// </summary>
    private int _m_iOnlineNum;

    private int _m_iAmount;

    public WCGGGUIWndFriendInviteListGrid(WCGGGUIMonoFriendInviteListGrid _containerMono) : base(_containerMono)
    {
        _m_dClickInviteBtnDelegate = null;
    }

    #region Delegate
    
    public Action<WCGFriendInfo> ClickInviteBtnDelegate
    {
        get
        {
            return _m_dClickInviteBtnDelegate;
        }
        set
        {
            _m_dClickInviteBtnDelegate = value;
        }
    }
    #endregion

    protected override WCGGGUIWndFriendInviteListGridItem _createItemWnd(WCGGGUIMonoFriendInviteListGridItem _itemMono)
    {
        return new WCGGGUIWndFriendInviteListGridItem(_itemMono);
    }

    protected override void _onDiscard()
    {
        _m_lFriendItemList = null;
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
        _m_lFriendItemList = new List<WCGGGUIWndFriendInviteListGridItem>();
    }

    private void _onClickInviteBtn(WCGFriendInfo _friendInfo)
    {
        if (_m_dClickInviteBtnDelegate != null)
        {
            _m_dClickInviteBtnDelegate(_friendInfo);
        }
    }
    /// <summary>
    /// Bubble sort by getUID ascending that swaps entries inside the list obtained from friendList
    /// and returns that same list object. For UIDs 5, 2, 9, the first pass swaps 5 and 2 and leaves
    /// 9 last, giving 2, 5, 9.
    /// </summary>
    private List<WCGFriendInfo> _sortByID()
    {
        List<WCGFriendInfo> _friendList = WCGSingleton<WCGFriendMgr>.instance.friendList;
        WCGFriendInfo _temp1 = null;
        WCGFriendInfo _temp2 = null;

        for (int i = 0; i < _friendList.Count; i++)
        {
            for (int j = 0; j < _friendList.Count - i - 1; j++)
            {
                _temp1 = _friendList[j];
                _temp2 = _friendList[j + 1];

                if (_temp1.getUID() > _temp2.getUID())
                {
                    _friendList[j] = _temp2;
                    _friendList[j + 1] = _temp1;
                }
               
            }
        }
        return _friendList;
    }

    
    
    /// <summary>
    /// FindAll keeps the sorted order within each group. Example: UIDs 2 (online, teaming), 3
    /// (online, other state), 5 (offline) and 9 (online, idle) give 9, 2, 3, 5, with 3 online of 4.
    /// </summary>
    private List<WCGFriendInfo> _getFriendList()
    {
        List<WCGFriendInfo> _friendList = _sortByID();

        List<WCGFriendInfo> _offlineList = _friendList.FindAll((info) => { return !info.IsOnline; });
        List<WCGFriendInfo> _onlineList = _friendList.FindAll((info) => { return info.IsOnline;  });

        List<WCGFriendInfo> _onlineidleList = _onlineList.FindAll((info) => { return info.State == EWCGUserState.IDLE; });
        List<WCGFriendInfo> _onlineteamList = _onlineList.FindAll((info) => { return info.State == EWCGUserState.CUSTOM_TEAMING; });

        _m_iAmount = _friendList.Count;
        _m_iOnlineNum = _onlineList.Count;

        List<WCGFriendInfo> _newList = new List<WCGFriendInfo>();

        _newList.AddRange(_onlineidleList);
        _newList.AddRange(_onlineteamList);
         // Adds the online friends not already taken by the idle or teaming groups, in UID order.
         for (int i = 0; i < _onlineList.Count; i++)
        {
            if (!_newList.Contains(_onlineList[i]))
            {
                _newList.Add(_onlineList[i]);
            }
        }
        _newList.AddRange(_offlineList);
        return _newList;
        
    }
    public void refreshFriendInviteList()
    {
        if (null == wnd)
        {
            return;
        }

        // With no friends, the header texts are hidden and existing items are removed before the
        // early return.
        if (WCGSingleton<WCGFriendMgr>.instance.friendList.Count == 0 && null != wnd)
        {
            ALUGUICommon.setGameObjEnable(wnd.txtFriendOnlineInfo, false);
            ALUGUICommon.setGameObjEnable(wnd.txtFriendTitle, false);
            // Item windows are removed back to front, and the tracking list is cleared once
            // afterwards.
            for (int i = _m_lFriendItemList.Count - 1; i >= 0; --i)
            {
                removeItemWnd(_m_lFriendItemList[i]);
            }
            _m_lFriendItemList.Clear();
            return;
        }
        else if (null != wnd)
        {
            ALUGUICommon.setGameObjEnable(wnd.txtFriendOnlineInfo, true);
            ALUGUICommon.setGameObjEnable(wnd.txtFriendTitle, true);
        }

        // Must come before the counter text, because it sets _m_iOnlineNum and _m_iAmount.
        List<WCGFriendInfo> _friendList = _getFriendList();
        string _OnlineInfo = String.Format("{0}/{1}", _m_iOnlineNum, _m_iAmount);
        ALUGUICommon.setLabelTxt(wnd.txtFriendOnlineInfo, _OnlineInfo);

        int _iCount = 0;
        for (_iCount = 0; _iCount < _friendList.Count; ++_iCount)
        {
            WCGFriendInfo _item = _friendList[_iCount];

            WCGGGUIWndFriendInviteListGridItem _itemWnd;

            if (_iCount >= _m_lFriendItemList.Count)
            {
                _itemWnd = addItemWnd();
                if (null == _itemWnd)
                {
                    continue;
                }
                // Subscribed only when an item is created, so a reused item is never subscribed
                // twice.
                _itemWnd.ClickInviteBtnDelegate += _onClickInviteBtn;
                _m_lFriendItemList.Add(_itemWnd);
            }
            else
            {
                _itemWnd = _m_lFriendItemList[_iCount];
            }

            _itemWnd.refreshFriendInfo(_item);
        }

        // Drops items past the friend count, starting at the end; with 5 items and 3 friends,
        // indexes 4 and 3 are removed.
        for ( _iCount = _m_lFriendItemList.Count - 1;_iCount >= _friendList.Count;--_iCount)
        {
            WCGGGUIWndFriendInviteListGridItem _item = _m_lFriendItemList[_iCount];

            removeItemWnd(_item);
            _m_lFriendItemList.Remove(_item);
        }
    }

    
}
