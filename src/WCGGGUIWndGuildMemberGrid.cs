/*
 * Lists guild members in a grid. The grid sub-window holds the member list, sorts it and sets the
 * item count, and _refreshItemwnd is then called per item index to fill one item window. Each item
 * window shows a member's icon, name, id, grades, state text and colour, guild post, and a mark
 * for the local player. A click on an item sends the member id through onClickDelegate to the
 * grid. The grid then queues a detail view from cached player info, or requests that info.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

using GarvaFen;

/// <summary>
/// 公会成员列表
/// </summary>
public class WCGGGUIWndGuildMemberGrid : _AWCGGGUIBasicGridSubWnd<WCGGGUIMonoGuildMemberItem, WCGGGUIMonoGuildMemberGrid, WCGGGUIWndGuildMemberItem>
{
	/// <summary>
	/// Holds the caller's list itself, not a copy, and _refreshAllItem sorts it in place, so the
	/// guild manager's memberList is reordered as well.
	/// </summary>
	private List<WCGGuildMemberInfo> _m_lMemberList;
	
	public WCGGGUIWndGuildMemberGrid(WCGGGUIMonoGuildMemberGrid _containerMono) : base(_containerMono){}

    protected override WCGGGUIWndGuildMemberItem _createItemWnd(WCGGGUIMonoGuildMemberItem _itemMono)
    {
        WCGGGUIWndGuildMemberItem wnd = new WCGGGUIWndGuildMemberItem(_itemMono);
        // Each item built here reports its member id on click to _onClickMemberItem.
        wnd.onClickDelegate += this._onClickMemberItem;

        return wnd;
    }

    protected override void _refreshItemwnd(WCGGGUIWndGuildMemberItem _itemWnd, int _itemIdx)
    {
        // Items past the end of the list, such as index 5 of a 5-member list, are given null,
        // which resets them to empty.
        if (_itemIdx >= _m_lMemberList.Count)
        {
            _itemWnd.setMemberInfo(null);
            return;
        }

        WCGGuildMemberInfo info = _m_lMemberList[_itemIdx];
        _itemWnd.setMemberInfo(info);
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
        if (null == wnd)
        {
            return;
        }

        // Starts with an empty list so _refreshItemwnd has a list to count before setMemberList is
        // first called.
        _m_lMemberList = new List<WCGGuildMemberInfo>();
    }
	
    public void setMemberList(List<WCGGuildMemberInfo> _memberList)
    {
        // A null list is ignored and the previous list and items are kept, so the null branch in
        // _refreshAllItem is never reached from here.
        if (null == _memberList)
        {
            return;
        }
        _m_lMemberList = _memberList;
        _refreshAllItem();
    }
	
    protected void _refreshAllItem()
    {
        if (null == _m_lMemberList)
        {
            setItemCount(0);
        }
        else
        {
            // Sort uses the members' default comparer, so the row order is whatever ordering
            // WCGGuildMemberInfo defines.
            _m_lMemberList.Sort();
            setItemCount(_m_lMemberList.Count);
        }
    }

    /// <summary>
    /// If the other-player manager has this id cached, a detail node is queued at once. Otherwise
    /// only a lookup request is sent, and this click opens no window.
    /// </summary>
    private void _onClickMemberItem(long _uId)
    {
        OtherPlayerInfo info = WCGSingleton<WCGOtherPlayerMgr>.instance.getOtherPlayer(_uId);
        if (null != info)
        {
            WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIAddQueueGuildMemberDetailNode(info));
            return;
        }
        WCGSingleton<WCGOtherPlayerMgr>.instance.reqLookUpOtherPlayerInfo(_uId);

    }




}


public class WCGGGUIWndGuildMemberItem : _AWCGGGUIBasicGridItemWnd<WCGGGUIMonoGuildMemberItem>
{

    WCGGGUIWndPlayerIcon _m_wPlayerIconWnd;
    WCGGGUIWndGradeIcon _m_wGradeIconWnd;
    WCGGuildMemberInfo _m_gmiMemberInfo = null;
    public Action<long> onClickDelegate = null;

    public WCGGGUIWndGuildMemberItem(WCGGGUIMonoGuildMemberItem _wnd) : base(_wnd) { }
    protected override void _onShowWnd()
    {
        if (null != _m_wPlayerIconWnd)
        {
            _m_wPlayerIconWnd.showWnd();
        }
        if (null != _m_wGradeIconWnd)
        {
            _m_wGradeIconWnd.showWnd();
        }
    }

    protected override void _onHideWnd()
    {

    }
    protected override void _onReset()
    {
        if (null != _m_wPlayerIconWnd)
        {
            _m_wPlayerIconWnd.resetWnd();
        }
        if (null != _m_wGradeIconWnd)
        {
            _m_wGradeIconWnd.resetWnd();
        }
    }
    protected override void _onDiscard()
    {
        if (null != _m_wPlayerIconWnd)
        {
            _m_wPlayerIconWnd.discard();
        }
        _m_wPlayerIconWnd = null;

        if (null != _m_wGradeIconWnd)
        {
            _m_wGradeIconWnd.discard();
        }
        _m_wGradeIconWnd = null;

        onClickDelegate = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        if (null != wnd.monoPlayerIcon)
        {
            _m_wPlayerIconWnd = new WCGGGUIWndPlayerIcon(wnd.monoPlayerIcon);
        }

        if (null != wnd.monoGradeIcon)
        {
            _m_wGradeIconWnd = new WCGGGUIWndGradeIcon(wnd.monoGradeIcon);
        }

        onClickDelegate = null;

        ALUGUICommon.combineBtnClick(wnd.btnSelect, _onClickIconButtom);
    }

    public void setMemberInfo(WCGGuildMemberInfo _member)
    {
        // Stored before the null check, so after a null member, _onClickIconButtom ignores clicks
        // on this item.
        _m_gmiMemberInfo = _member;

        if (null == _member)
        {
            resetWnd();
            return;
        }

        if (null != _m_wPlayerIconWnd)
        {
            _m_wPlayerIconWnd.setPlayerIcon(_member.icon, _member.name, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*uid", _member.uId));
        }
        if (null != _m_wGradeIconWnd)
        {
            _m_wGradeIconWnd.setGrades(_member.gradeId, _member.starHoner, _member.legeondScore);
        }


        ALUGUICommon.setLabelTxt(wnd.txtUserState, _member.getStateMsg());
        // Online members take the colour configured for their state, and keep their current colour
        // if none is configured. Offline members always use the fixed offline colour.
        if (_member.isOnline)
        {
            WCGPlayerStateColorCfg stateColor = wnd.getPlayerStateColor(_member.state);
            if (null != stateColor)
            {
                ALUGUICommon.setUIObjColor(wnd.txtUserState, stateColor.color);
            }
        }
        else
        {
            ALUGUICommon.setUIObjColor(wnd.txtUserState, wnd.offlineColor);
        }

        // The post number picks the translation key; for example, guildPost 2 gives
        // "#*GuildPost_2".
        ALUGUICommon.setLabelTxt(wnd.txtGuildPos, WCGSingleton<WCGTextTranslate>.instance.getLanguage(String.Format("#*GuildPost_{0}", _member.guildPost)));

        // The self mark is shown only on the row whose uId the player manager reports as the local
        // player.
        ALUGUICommon.setGameObjEnable(wnd.goSelfMark, WCGSingleton<WCGPlayerMgr>.instance.isPlayerSelf(_member.uId));


    }

    private void _onClickIconButtom(GameObject _go)
    {
        if (null == _m_gmiMemberInfo)
        {
            return;
        }

        if (null != onClickDelegate)
        {
            onClickDelegate(_m_gmiMemberInfo.uId);
        }
        
    }



}
