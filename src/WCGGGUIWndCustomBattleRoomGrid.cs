/*
 * Keeps a pool of room rows. The base container clones item views through _createItemWnd, and
 * refreshWindow reuses rows by index: it adds rows when the room list is longer and hides spare
 * rows when it is shorter. _m_lItemGroupList is created in _onWndInitDone and must exist before
 * refreshWindow runs.
 */
using UnityEngine;
using System.Collections.Generic;

public class WCGGGUIWndCustomBattleRoomGrid : _AWCGGGUIBasicSubWndContainer<WCGGGUIMonoCustomBattleRoomItem, WCGGGUIMonoCustomBattleRoomGrid, WCGGGUIWndCustomBattleRoomItem>
{
    #region UI成员


    #endregion

    #region 界面逻辑元素
    List<WCGGGUIWndCustomBattleRoomItem> _m_lItemGroupList = null;
    #endregion

    public WCGGGUIWndCustomBattleRoomGrid(WCGGGUIMonoCustomBattleRoomGrid _containerMono)
        : base(_containerMono)
    {
    }

    #region 实现父类实现的接口
    protected override WCGGGUIWndCustomBattleRoomItem _createItemWnd(WCGGGUIMonoCustomBattleRoomItem _itemMono)
    {
        return new WCGGGUIWndCustomBattleRoomItem(_itemMono);
    }

    protected override void _onShowWnd()
    {
    }

    protected override void _onHideWnd()
    {
    }

    /// <summary>
    /// Only empties the list and does not discard the rows. The next refreshWindow therefore clones
    /// fresh rows through addItemWnd from index 0.
    /// </summary>
    protected override void _onReset()
    {
        if (_m_lItemGroupList != null)
        {
            _m_lItemGroupList.Clear();
        }
    }

    /// <summary>
    /// Discards every held row, then drops the list.
    /// </summary>
    protected override void _onDiscard()
    {
        if (_m_lItemGroupList != null)
        {
            WCGGGUIWndCustomBattleRoomItem item = null;
            for (int i = 0; i < _m_lItemGroupList.Count; i++)
            {
                item = _m_lItemGroupList[i];
                if (item == null)
                {
                    continue;
                }
                item.discard();
            }
            _m_lItemGroupList.Clear();
            _m_lItemGroupList = null;
        }
    }

    protected override void _onWndInitDone()
    {
        if (wnd == null)
        {
            return;
        }

        _m_lItemGroupList = new List<WCGGGUIWndCustomBattleRoomItem>();
    }
    #endregion
    
    #region 功能
    /// <summary>
    /// Example: with 5 rows held and 3 rooms, rows 0 to 2 are shown with those rooms and rows 3 and
    /// 4 are hidden. With 7 rooms, rows 5 and 6 are cloned and added. A null list leaves every row
    /// as it was.
    /// </summary>
    public void refreshWindow(List<WCGCustomBattleRoomInfo> _roomList)
    {
        if (_roomList == null)
        {
            return;
        }

        WCGGGUIWndCustomBattleRoomItem curTabWnd = null;
        WCGCustomBattleRoomInfo roomInfo = null;
        int itemIndex = 0;

        for (itemIndex = 0; itemIndex < _roomList.Count; itemIndex++)
        {
            roomInfo = _roomList[itemIndex];

            // 数据比灰度列表长度还大，就要克隆新的出来
            if (itemIndex >= _m_lItemGroupList.Count)
            {
                curTabWnd = addItemWnd();
                if (curTabWnd == null)
                {
                    continue;
                }
                _m_lItemGroupList.Add(curTabWnd);
            }
            else
            {
                curTabWnd = _m_lItemGroupList[itemIndex];
            }

            // 显示
            curTabWnd.showWnd();
            // The row is shown before its data is set, so a row hidden by an earlier, shorter
            // refresh comes back.
            curTabWnd.setRoomInfo( roomInfo );
        }

        // 多出来的都隐藏掉
        for (int i = _roomList.Count; i < _m_lItemGroupList.Count; i++)
        {
            _m_lItemGroupList[i].hideWnd();
        }
    }
    #endregion

    #region 逻辑

    #endregion
}
