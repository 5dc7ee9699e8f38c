/*
 * Lets the player pick a new guild icon from a grid and request the change, showing its gem cost.
 * Showing the window registers two message handlers and hiding it removes them. Icon-select
 * messages from the grid switch which of the confirm and change buttons is visible. The change
 * reply either closes the window on success or re-enables the change button on failure. Confirm
 * and close both just roll the UI back.
 */
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndChangeGuildIcon : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoChangeGuildIcon>
{
    //-----------------------------------------------------
    // @ 构造函数
    public WCGGGUIWndChangeGuildIcon(WCGGGUIMonoChangeGuildIcon _wnd)
        : base(_wnd)
    {

    }


    //-----------------------------------------------------
    // @ 私有数据
    private WCGGGUIWndCommonPlayerResItem _m_wResItem;
    private WCGGGUIWndGuildSelectIconGrid _m_wIconListWnd;




    //-----------------------------------------------------
    // @ 保护方法
    protected override void _onShowWnd()
    {
        WinMsg.RegisterMsg(WinMsgType.ON_GUILD_ICON_CHANGE, _onGuildIconChange);
        WinMsg.RegisterMsg(WinMsgType.ON_GUILD_ICON_SELECT, _onGuildIconSelect);

        // @ 显示图标列表
        if (_m_wIconListWnd != null)
        {
            // The callback runs once the grid is shown. With nothing selected it preselects the
            // guild's current icon; otherwise it re-syncs button visibility with the existing
            // selection.
            _m_wIconListWnd.showWnd(() =>
            {
                if (_m_wIconListWnd.selectIcon == null)
                    _m_wIconListWnd.selectItem(WCGSingleton<WCGGuildMgr>.instance.guild.guildIconRef);
                else
                    _setSelectIconId(WCGSingleton<WCGGuildMgr>.instance.guild.guildIconRef.id);
            });
        }

        // Re-enables confirm and change in case a previous request left them disabled while awaiting a reply.
        ALUGUICommon.setButtonEnable(wnd.btnComfirm, true);
        ALUGUICommon.setButtonEnable(wnd.btnChanged, true);

        _showRes();
    }

    protected override void _onHideWnd()
    {
        // Removes the handlers added in _onShowWnd, so each show/hide pair leaves no handler
        // behind.
        WinMsg.UnregisterMsg(WinMsgType.ON_GUILD_ICON_CHANGE, _onGuildIconChange);
        WinMsg.UnregisterMsg(WinMsgType.ON_GUILD_ICON_SELECT, _onGuildIconSelect);

        if (_m_wIconListWnd != null)
            _m_wIconListWnd.disSelectIcon();
    }

    protected override void _onReset()
    {
        if (null != _m_wResItem)
            _m_wResItem.resetWnd();

        if (null != _m_wIconListWnd)
            _m_wIconListWnd.resetWnd();
    }

    protected override void _onDiscard()
    {
        if (null != _m_wResItem)
            _m_wResItem.discard();
        _m_wResItem = null;

        if (null != _m_wIconListWnd)
            _m_wIconListWnd.discard();
        _m_wIconListWnd = null;
    }

    protected override void _onWndInitDone()
    {
        // @ 保证wnd有效
        if (null == wnd)
            return;

        if (null != wnd.monoResItem)
            _m_wResItem = new WCGGGUIWndCommonPlayerResItem(wnd.monoResItem, EWCGCurrency.GEM);

        if (null != wnd.monoIconGrid)
            _m_wIconListWnd = new WCGGGUIWndGuildSelectIconGrid(wnd.monoIconGrid);

        // @ 关闭按钮
        ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickCloseButton);
        // @ 确定按钮
        ALUGUICommon.combineBtnClick(wnd.btnComfirm, _onClickConfirmButton);
        // @ 更换按钮
        ALUGUICommon.combineBtnClick(wnd.btnChanged, _onClickChangedButton);

        // Starting state is confirm shown and change hidden, until a selection that differs from
        // the guild's icon arrives.
        ALUGUICommon.setGameObjEnable(wnd.btnComfirm, true);
        ALUGUICommon.setGameObjEnable(wnd.btnChanged, false);
    }

    private void _showRes()
    {
        if (_m_wResItem != null)
        {
            // The cost is the general config value guild_change_icon_cost, and the text colour
            // reflects whether the player's gems cover it.
            _m_wResItem.setItem(WCGSingleton<WCGRefCoreMgr>.instance.general.guild_change_icon_cost, null);

            _m_wResItem.refreshTextColor(WCGSingleton<WCGPlayerResourceMgr>.instance.isResourceEnough(EWCGCurrency.GEM, WCGSingleton<WCGRefCoreMgr>.instance.general.guild_change_icon_cost, false));
        }

    }


    private void _setSelectIconId(long _selectIconId)
    {
        // Exactly one of the two buttons is visible. Confirm shows when nothing is selected or the
        // selection is already the guild's icon; change shows otherwise. Example: with guild icon
        // id 3, selecting 5 shows change and hides confirm, and selecting 3 does the reverse.
        ALUGUICommon.setGameObjEnable(wnd.btnComfirm , _m_wIconListWnd.selectIcon == null || _m_wIconListWnd.selectIcon.id == WCGSingleton<WCGGuildMgr>.instance.guild.guildIconRef.id);
        ALUGUICommon.setGameObjEnable(wnd.btnChanged, _m_wIconListWnd.selectIcon != null && _m_wIconListWnd.selectIcon.id != WCGSingleton<WCGGuildMgr>.instance.guild.guildIconRef.id);
    }

   


    //-----------------------------------------------------
    // @ 逻辑命令
    private void _onClickCloseButton(GameObject _sender)
    {
        WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
    }

    private void _onClickConfirmButton(GameObject _sender)
    {
        WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
    }

    private void _onClickChangedButton(GameObject _sender)
    {
        // Clicks with no grid, no selection, or the guild's current icon selected send no request.
        if (null == _m_wIconListWnd || null == _m_wIconListWnd.selectIcon)
            return;

        if (_m_wIconListWnd.selectIcon.id == WCGSingleton<WCGGuildMgr>.instance.guild.guildIconRef.id)
            return;

        WCGSingleton<WCGGuildMgr>.instance.reqChangeGuildIcon(_m_wIconListWnd.selectIcon.id);
        // Disables change until the server replies. A failure reply enables it again.
        ALUGUICommon.setButtonEnable(wnd.btnChanged, false);
    }


    //-----------------------------------------------------
    // @ 回调逻辑命令
    private void _onGuildIconChange(params object[] _objs)
    {
        // The reply carries the success flag as its first argument.
        bool isSuccess = (bool)_objs[0];

        if (isSuccess)
            WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
        else
            ALUGUICommon.setButtonEnable(wnd.btnChanged, true);
    }

    private void _onGuildIconSelect(params object[] _objs)
    {
        // The select message carries the chosen icon ref first; a null ref leaves the buttons
        // unchanged.
        WCGGuildIconRefObj guildIconRef = (WCGGuildIconRefObj)_objs[0];
        if (guildIconRef != null)
            _setSelectIconId(guildIconRef.id);
    }
}
