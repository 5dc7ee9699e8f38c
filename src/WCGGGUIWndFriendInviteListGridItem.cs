/*
 * One row of the friend invite list: it shows a friend's icon, name and UID through a player icon
 * sub-window, plus either an invite button or a state text. refreshFriendInfo stores the friend
 * that a later invite click passes to ClickInviteBtnDelegate.
 */
using System;
using GarvaFen;

public class WCGGGUIWndFriendInviteListGridItem : _ATALBasicUISubWnd<WCGGGUIMonoFriendInviteListGridItem>
{
    private WCGGGUIWndPlayerIcon _m_wPlayerIcon;

    /// <summary>
    /// Friend last given to refreshFriendInfo; passed unchanged to the invite callback, and null
    /// until the first refresh.
    /// </summary>
    private WCGFriendInfo _m_wFriendInfo;

    private Action<WCGFriendInfo> _m_dClickInviteBtnDelegate;

    public WCGGGUIWndFriendInviteListGridItem(WCGGGUIMonoFriendInviteListGridItem _wnd):base(_wnd)
    {
        _m_dClickInviteBtnDelegate = null;    
    }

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

    protected override void _onDiscard()
    {
        
        if (_m_wPlayerIcon != null)
        {
            _m_wPlayerIcon.discard();
        }
        _m_wPlayerIcon = null;
        // Clearing the callback and the friend on discard drops this row's references to the
        // grid's handler and the friend data.
        _m_dClickInviteBtnDelegate = null;
        _m_wFriendInfo = null;
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
        if (_m_wPlayerIcon != null)
        {
            _m_wPlayerIcon.resetWnd();
        }
    }

    protected override void _onShowWnd()
    {
        if (_m_wPlayerIcon != null)
        {
            _m_wPlayerIcon.showWnd();
        }
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        _m_wPlayerIcon = new WCGGGUIWndPlayerIcon(wnd.monoPlayerIcon);

        ALUGUICommon.combineBtnClick(wnd.btnInvite,_onClickInviteBtn);
    }

    private void _onClickInviteBtn(UnityEngine.GameObject _go)
    {
        if (_m_dClickInviteBtnDelegate != null)
        {
            _m_dClickInviteBtnDelegate(_m_wFriendInfo);
        }
    }

    /// <summary>
    /// 刷新玩家图标
    /// </summary>
    /// <param name="_data"></param>
    private void _setPlayerIcon(_IFriendData _data)
    {

        if (_m_wPlayerIcon != null)
        {
            // The UID is shown as its decimal string.
            _m_wPlayerIcon.setPlayerIcon(_data.getIcon(), _data.getName(), _data.getUID().ToString());
        }
    }

    public void refreshFriendInfo(WCGFriendInfo _friendInfo)
    {

        // A null friend leaves the row showing the previous friend.
        if (_friendInfo == null)
        {
            return;
        }

        _m_wFriendInfo = _friendInfo;
        
        _setPlayerIcon(_m_wFriendInfo);

        // Invite is offered only to online friends in the IDLE state; all others get the text from
        // getStateMsg in place of the button.
        if (_friendInfo.IsOnline && _friendInfo.State == EWCGUserState.IDLE)
        {
            ALUGUICommon.setGameObjEnable(wnd.txtPlayerState, false);
            ALUGUICommon.setGameObjEnable(wnd.btnInvite, true);
        }
        else
        {
            ALUGUICommon.setGameObjEnable(wnd.btnInvite, false);
            ALUGUICommon.setGameObjEnable(wnd.txtPlayerState, true);
            ALUGUICommon.setLabelTxt(wnd.txtPlayerState, _friendInfo.getStateMsg());

        }

    }
}
