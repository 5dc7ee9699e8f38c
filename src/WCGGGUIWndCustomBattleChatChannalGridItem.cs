/*
 * One channel button: init wires its select button, and a click reports, through
 * ClickChatChannalBtn, the channel type last given to refreshChatChannalInfo.
 */
using UnityEngine;

//--聊天频道

public class WCGGGUIWndCustomBattleChatChannalGridItem : GarvaFen._ATALBasicUISubWnd<WCGGGUIMonoCustomBattleChatChannalGridItem>
{
    public WCGGGUIWndCustomBattleChatChannalGridItem(WCGGGUIMonoCustomBattleChatChannalGridItem _wnd) : base(_wnd)
    {
        _m_dClickChatChannalBtn = null;
    }

    public System.Action<EWCGChatType> ClickChatChannalBtn
    {
        get
        {
            return _m_dClickChatChannalBtn;
        }
        set
        {
            _m_dClickChatChannalBtn = value;
        }
    }

    protected override void _onDiscard()
    {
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
        if (null == wnd)
        {
            return;
        }
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnSelect, _onClickChatChannalBtn);
    }

    private void _onClickChatChannalBtn(GameObject _go)
    {
        if (null != _m_dClickChatChannalBtn)
        {
            // Before any refresh the reported type is ROOM, the field default.
            _m_dClickChatChannalBtn(_m_eChatChannalType);
        }
    }

    public void refreshChatChannalInfo(EWCGChatType _channalType)
    {
        _m_eChatChannalType = _channalType;
        // The label text is fixed and does not vary with the channel; only the stored type, which
        // the click reports, changes.
        GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtChannelName, "房间");
    }
    
    //--逻辑数据
    private EWCGChatType _m_eChatChannalType = EWCGChatType.ROOM;  //频道类型
    private System.Action<EWCGChatType> _m_dClickChatChannalBtn = null;  //点击聊天频道btn
}
