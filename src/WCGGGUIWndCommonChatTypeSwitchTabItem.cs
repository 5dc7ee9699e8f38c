/*
 * One tab in a chat-type switcher. Clicking its select button passes the tab to clickDelegate, and
 * setSelected drives its toggle. judgeView shows or hides the tab depending on the current room
 * chat type. CanSee records the outcome of the last judgeView, so callers can tell whether the tab
 * is visible without asking the window.
 */
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndCommonChatTypeSwitchTabItem : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoCommonChatTypeSwitchTabItem>
{
    #region Param
    private System.Action<WCGGGUIWndCommonChatTypeSwitchTabItem> _m_dClickDelegate;
    private bool _m_bCanSee;
    #endregion
    public WCGGGUIWndCommonChatTypeSwitchTabItem(WCGGGUIMonoCommonChatTypeSwitchTabItem _wnd) : base(_wnd)
    {
        _m_dClickDelegate = null;
    }
   
    #region Property

    public EWCGChatType ChatType
    {
        get{
            // Falls back to EWCGChatType.Server when no mono window is attached.
            return wnd == null ? EWCGChatType.Server : wnd.chatType;
        }
    }

    public bool CanSee
    {
        get { return _m_bCanSee; }
    }
    
    public System.Action<WCGGGUIWndCommonChatTypeSwitchTabItem> clickDelegate
    {
        get{
            return _m_dClickDelegate;
        }
        set{
            _m_dClickDelegate = value;
        }
    }
    #endregion
    
    
    #region Overrides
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

        ALUGUICommon.combineBtnClick(wnd.btnSelect, _onClickSelectButton);
    }
    #endregion
    

    public void setSelected(bool _isSelect)
    {
        if (null == wnd)
        {
            return;
        }

        if (null != wnd.tgeSelect)
        {
            wnd.tgeSelect.isOn = _isSelect;
        }
    }
    
    private void _onClickSelectButton(GameObject _go)
    {
        if (null != _m_dClickDelegate)
        {
            _m_dClickDelegate.Invoke(this);
        }
    }

    public void judgeView(EWCGRoomChatType _roomChatType)
    {
        // With no window or no list the method returns early, and CanSee keeps its previous value,
        // which is false before any check has succeeded.
        if(null ==wnd || null == wnd.roomChatType)
            return;

        // The tab becomes visible as soon as its list contains the given room chat type. For
        // example, a list of two types whose second entry matches shows the tab, while an empty
        // list hides it.
        for (int i = 0; i < wnd.roomChatType.Count; i++)
        {
            if (_roomChatType == wnd.roomChatType[i])
            {
                _m_bCanSee = true;
                this.showWnd();
                return;
            }
        }
        _m_bCanSee = false;
        this.hideWnd();
    }

}
