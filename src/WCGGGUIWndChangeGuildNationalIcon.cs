/*
 * Runs the sub-window where the player picks a new national icon for the guild from a grid and
 * pays a gem cost. Two buttons share the footer. Confirm only closes the window, and changed sends
 * the change request. _setSelectIconId turns one on and the other off depending on whether the
 * grid's selection differs from the guild's current icon. Selection and result messages are
 * received only between show and hide. Hiding clears the grid selection, so the next show starts
 * again from the guild's current icon.
 */
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndChangeGuildNationalIcon : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoChangeGuildNationalIcon>
{
    /// <summary>
    /// The gem cost display; it is null when the mono has no monoResItem.
    /// </summary>
    private     WCGGGUIWndCommonPlayerResItem           _m_wResItem             = null;
    /// <summary>
    /// The icon picker; it is null when the mono has no monoIconGrid, and then no icon can be
    /// selected or requested.
    /// </summary>
    private     WCGGGUIWndGuildSelectNationalIconGrid   _m_wNationalIconGrid    = null;
    public WCGGGUIWndChangeGuildNationalIcon(WCGGGUIMonoChangeGuildNationalIcon _wnd) 
        :base(_wnd)
    {

    }

    protected override void _onShowWnd()
    {
        WinMsg.RegisterMsg(WinMsgType.ON_GUILD_NATIONAL_ICON_CHANGE, this._onGuildNationalIconChange);
        WinMsg.RegisterMsg(WinMsgType.ON_GUILD_NATIONAL_ICON_SELECT, this._onGuildNationalIconSelect);

        if (this._m_wNationalIconGrid != null)
        {
            // The callback runs once the grid has shown. With no selection, which is the case
            // after _onHideWnd cleared it, the grid selects the guild's current icon. Otherwise
            // the buttons are recomputed against the current icon.
            this._m_wNationalIconGrid.showWnd(() =>
            {
                if (this._m_wNationalIconGrid.selectIcon == null)
                {
                    this._m_wNationalIconGrid.selectItem(WCGSingleton<WCGGuildMgr>.instance.guild.guildNationalIconRef);
                }
                else
                {
                    this._setSelectIconId(WCGSingleton<WCGGuildMgr>.instance.guild.guildNationalIconRef.id);
                }
            });
        }

        // Both buttons are made clickable again, undoing the disable that a pending request may
        // have left on changed.
        ALUGUICommon.setButtonEnable(this.wnd.btnComfirm, true);
        ALUGUICommon.setButtonEnable(this.wnd.btnChanged, true);
        _showRes();
    }

    protected override void _onHideWnd()
    {
        WinMsg.UnregisterMsg(WinMsgType.ON_GUILD_NATIONAL_ICON_CHANGE, this._onGuildNationalIconChange);
        WinMsg.UnregisterMsg(WinMsgType.ON_GUILD_NATIONAL_ICON_SELECT, this._onGuildNationalIconSelect);

        if (this._m_wNationalIconGrid != null)
        {
            // Clearing the selection on hide makes the next _onShowWnd take the branch that
            // reselects the guild's current icon.
            this._m_wNationalIconGrid.disSelectIcon();
        }
    }

    protected override void _onReset()
    {
        if (_m_wResItem != null)
        {
            _m_wResItem.resetWnd();
        }
        if (this._m_wNationalIconGrid != null)
        {
            this._m_wNationalIconGrid.resetWnd();
        }
    }

    protected override void _onDiscard()
    {
        if (_m_wResItem != null)
        {
            _m_wResItem.discard();
        }
        this._m_wResItem = null;
        if (this._m_wNationalIconGrid != null)
        {
            this._m_wNationalIconGrid.discard();
        }
        this._m_wNationalIconGrid = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == this.wnd)
        {
            return;
        }
        if (this.wnd.monoResItem != null)
        {
            _m_wResItem = new WCGGGUIWndCommonPlayerResItem(this.wnd.monoResItem, EWCGCurrency.GEM);
        }
        if (this.wnd.monoIconGrid != null)
        {
            _m_wNationalIconGrid = new WCGGGUIWndGuildSelectNationalIconGrid(this.wnd.monoIconGrid);
        }
        ALUGUICommon.combineBtnClick(this.wnd.btnClose, this._onClickCloseButton);
        ALUGUICommon.combineBtnClick(this.wnd.btnComfirm, this._onClickConfirmButton);
        ALUGUICommon.combineBtnClick(this.wnd.btnChanged, this._onClickChangedButton);
        // The starting state, with confirm on and changed off, is the same state _setSelectIconId
        // gives when the selection equals the current icon.
        ALUGUICommon.setGameObjEnable(this.wnd.btnComfirm, true);
        ALUGUICommon.setGameObjEnable(this.wnd.btnChanged,false);
    }

    private void _showRes()
    {
        if (_m_wResItem != null)
        {
            this._m_wResItem.setItem(WCGSingleton<WCGRefCoreMgr>.instance.general.guild_change_national_cost);
            this._m_wResItem.refreshTextColor(WCGSingleton<WCGPlayerResourceMgr>.instance.isResourceEnough(EWCGCurrency.GEM, WCGSingleton<WCGRefCoreMgr>.instance.general.guild_change_national_cost, false));
        }
    }
    /// <summary>
    /// The two conditions are exact complements, so exactly one button is on. For example, with
    /// current icon 5, selecting 7 turns changed on and confirm off, and selecting 5 again reverses
    /// that. The _selectIconId argument is not read; the grid's selectIcon is used instead.
    /// </summary>
    private void _setSelectIconId(long _selectIconId)
    {
        GarvaFen.ALUGUICommon.setGameObjEnable(this.wnd.btnComfirm, this._m_wNationalIconGrid.selectIcon == null || this._m_wNationalIconGrid.selectIcon.id == WCGSingleton<WCGGuildMgr>.instance.guild.guildNationalIconRef.id);
        GarvaFen.ALUGUICommon.setGameObjEnable(this.wnd.btnChanged, this._m_wNationalIconGrid.selectIcon != null && !(this._m_wNationalIconGrid.selectIcon.id == WCGSingleton<WCGGuildMgr>.instance.guild.guildNationalIconRef.id));
    }
    private void _onClickCloseButton(GameObject _go)
    {
        WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
    }
    private void _onClickConfirmButton(GameObject _go)
    {
        // Confirm only closes the window; it sends no request, because confirm is on only when the
        // selection matches the current icon.
        WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
    }
    private void _onClickChangedButton(GameObject _go)
    {
        if (this._m_wNationalIconGrid == null || this._m_wNationalIconGrid.selectIcon == null)
        {
            return;
        }
        // Requesting the icon the guild already has is skipped, even though this button should
        // already be off in that case.
        if (this._m_wNationalIconGrid.selectIcon.id == WCGSingleton<WCGGuildMgr>.instance.guild.guildNationalIconRef.id)
        {
            return;
        }

        WCGSingleton<WCGGuildMgr>.instance.reqChangeGuildNationalIcon(this._m_wNationalIconGrid.selectIcon.id);
        // Disables changed so it cannot be tapped again while a request is pending.
        GarvaFen.ALUGUICommon.setButtonEnable(this.wnd.btnChanged, false);
    }

    private void _onGuildNationalIconChange(params object[] _objs)
    {
        // The first argument must be a bool success flag; failure re-enables changed for a retry.
        bool _state = (bool)_objs[0];
        if (_state)
        {
            WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
        }
        else
        {
            ALUGUICommon.setButtonEnable(this.wnd.btnChanged, true);
        }
    }
    private void _onGuildNationalIconSelect(params object[] _objs)
    {
        // The first argument is cast to a national icon object; a null value leaves the buttons
        // unchanged.
        WCGNationalIconRefObj _iconObj = (WCGNationalIconRefObj)_objs[0];
        if (_iconObj != null)
        {
            this._setSelectIconId(_iconObj.id);
        }
    }
}                                
