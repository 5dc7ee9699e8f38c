/*
 * Grid of guild applications. It keeps a reference to the latest application list, sets the item
 * count to the list's length, and fills each cell from the list by index. An empty list shows the
 * no-entry marker.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using GarvaFen;

/// <summary>
/// 申请网格
/// </summary>
public class WCGGGUIWndGuildApplyGrid : _AWCGGGUIBasicGridSubWnd<WCGGGUIMonoGuildApplyItem, WCGGGUIMonoGuildApplyGrid, WCGGGUIWndGuildApplyItem>
{
    #region ======构造方法========================================
    public WCGGGUIWndGuildApplyGrid(WCGGGUIMonoGuildApplyGrid _containerMono) : base(_containerMono) { }
    #endregion

    #region ======基类方法========================================
    /// <summary> 设置每一个格子的UI </summary>
    protected override WCGGGUIWndGuildApplyItem _createItemWnd(WCGGGUIMonoGuildApplyItem _itemMono) {
        return new WCGGGUIWndGuildApplyItem(_itemMono);
    }

    /// <summary> 刷新每一个格子的状态 </summary>
    protected override void _refreshItemwnd(WCGGGUIWndGuildApplyItem _itemWnd, int _itemIdx) {
        // Cells past the end of the list get null, which makes the item drop its stored
        // application so its buttons send nothing.
        if (_itemIdx >= _m_lMemberList.Count) {
            _itemWnd.setMemberInfo(null);
            return;
        }
        _itemWnd.setMemberInfo(_m_lMemberList[_itemIdx]);
    }

    protected override void _onShowWnd() { }

    protected override void _onHideWnd() { }

    protected override void _onReset() { }

    protected override void _onDiscard() { }

    protected override void _onWndInitDone() {
        if (wnd == null) return;
        // Starting with an empty list gives cell refreshes before the first setMemberList a list
        // to read.
        _m_lMemberList = new List<WCGGuildApplyInfo>();
    }

    #endregion
    #region ======公共方法=====================================

    public void setMemberList(List<WCGGuildApplyInfo> _memberList) {
        // A null list is ignored and the previous one stays. A non-null list is kept by reference,
        // not copied.
        if (_memberList == null) return;
        _m_lMemberList = _memberList;
        _refreshAllItem();
    }

    #endregion
    #region ======内部方法=====================================
    /// <summary>当物品刷新时</summary>
    protected void _refreshAllItem() {
        int menberCount = _m_lMemberList == null ? 0 : _m_lMemberList.Count;

        setItemCount(menberCount);
        // The no-entry marker is visible only when the count is 0.
        ALUGUICommon.setGameObjEnable(wnd.rectNonMark, menberCount == 0);
    }
    #endregion
    #region ======内部变量===========================================

    /// <summary> 公会成员列表 </summary>
    private List<WCGGuildApplyInfo> _m_lMemberList;
    #endregion

}
