/*
 * Runs the sub-window where the player enters a new guild name, paid for in gems. At init it
 * builds a gem cost display if the mono provides one. Each time the window is shown it clears the
 * input, re-enables confirm and redraws the cost from the configured guild_change_name_cost.
 * Confirm validates the text and checks the gem balance, then sends the rename request and
 * disables itself. The result message re-enables confirm, and on success the window closes through
 * the GUI queue's Esc rollback.
 */
using System;
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndChangeGuildName : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoChangeGuildName>
{
    /// <summary>
    /// The gem cost display exists only when the mono has a monoResItem, so every use of it is
    /// guarded against null.
    /// </summary>
    private WCGGGUIWndCommonPlayerResItem _m_wCostResItem = null;

    public WCGGGUIWndChangeGuildName(WCGGGUIMonoChangeGuildName _wnd)
        : base(_wnd)
    {
    }

    protected override void _onShowWnd()
    {
        // The handler is registered here and unregistered in _onHideWnd, so it only receives
        // results while the window is visible.
        WinMsg.RegisterMsg(WinMsgType.ON_GUILD_NAME_CHANGE, this._onGuildNameChange);
        GarvaFen.ALUGUICommon.setButtonEnable(this.wnd.btnComfirm, true);
        this.wnd.inputName.text = string.Empty;
        // _showRes runs on every show rather than once at init, so the colour reflects the
        // player's current gem balance and cost.
        _showRes();
    }

    protected override void _onHideWnd()
    {
        WinMsg.UnregisterMsg(WinMsgType.ON_GUILD_NAME_CHANGE, this._onGuildNameChange);
    }

    protected override void _onReset()
    {
        if (this._m_wCostResItem != null)
        {
            this._m_wCostResItem.resetWnd();
        }
    }

    protected override void _onDiscard()
    {
        if (this._m_wCostResItem != null)
        {
            this._m_wCostResItem.discard();
        }
        this._m_wCostResItem = null;
    }

    protected override void _onWndInitDone()
    {
        if (this.wnd == null)
        {
            return;
        }

        GarvaFen.ALUGUICommon.combineBtnClick(this.wnd.btnClose, _onClickCloseBtn);
        GarvaFen.ALUGUICommon.combineBtnClick(this.wnd.btnComfirm, _onclickComfirmBtn);
        // The hint is formatted with the configured minimum and maximum name lengths; length is
        // not enforced in this class.
        GarvaFen.ALUGUICommon.setLabelTxt(this.wnd.txtInputTip
                                            , WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*input_guild_name_length_tip"
                                                                                                , WCGSingleton<WCGRefCoreMgr>.instance.general.guild_name_min_length
                                                                                                , WCGSingleton<WCGRefCoreMgr>.instance.general.guild_name_max_length));
        if (this.wnd.monoResItem != null)
        {
            // The cost item is created here, after the mono is ready, so _showRes has nothing to
            // draw if the window is shown without it.
            _m_wCostResItem = new WCGGGUIWndCommonPlayerResItem(this.wnd.monoResItem, EWCGCurrency.GEM);
        }
    }

    private void _showRes()
    {
        if (this._m_wCostResItem == null)
        {
            return;
        }

        this._m_wCostResItem.setItem(WCGSingleton<WCGRefCoreMgr>.instance.general.guild_change_name_cost);
        // The affordability result is passed to refreshTextColor so the cost text colour follows
        // whether the player has enough gems. The call here passes false as the last argument,
        // while the check in _onclickComfirmBtn passes true.
        this._m_wCostResItem.refreshTextColor(WCGSingleton<WCGPlayerResourceMgr>.instance.isResourceEnough(EWCGCurrency.GEM
                                                                                                          , WCGSingleton<WCGRefCoreMgr>.instance.general.guild_change_name_cost
                                                                                                          , false));
    }

    private void _onclickComfirmBtn(GameObject _go)
    {
        if (this.wnd == null || this.wnd.inputName == null)
        {
            return;
        }
        if (string.IsNullOrEmpty(this.wnd.inputName.text))
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*guild_name_can_not_be_null"));
            return;
        }
        if (WCGSingleton<WCGCharacterDetermineMgr>.instance.isIllegal(this.wnd.inputName.text))
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*contains_special_characters"));
            return;
        }
        if (this.wnd.inputName.text.Equals(WCGSingleton<WCGGuildMgr>.instance.guild.name))
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*guild_new_name_same_old_name"));
            return;
        }

        // This gem check comes after the text checks, so a bad name is reported first. If gems are
        // short, the method returns with confirm still enabled.
        if (!WCGSingleton<WCGPlayerResourceMgr>.instance.isResourceEnough(EWCGCurrency.GEM
                                                                          , WCGSingleton<WCGRefCoreMgr>.instance.general.guild_change_name_cost
                                                                          , true))
        {
            return;
        }

        WCGSingleton<WCGGuildMgr>.instance.reqChangeGuildName(this.wnd.inputName.text);
        // Disabling confirm blocks repeat requests until _onGuildNameChange runs.
        GarvaFen.ALUGUICommon.setButtonEnable(this.wnd.btnComfirm, false);
    }

    private void _onClickCloseBtn(GameObject _go)
    {
        if (this.wnd == null)
        {
            return;
        }
        WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
    }

    private void _onGuildNameChange(params object[] _objs)
    {
        // Confirm is re-enabled before the flag is read, so it is enabled whether the rename
        // succeeded or failed.
        GarvaFen.ALUGUICommon.setButtonEnable(this.wnd.btnComfirm, true);
        // The message's first argument must be a bool success flag.
        bool _state = (bool)_objs[0];
        if (_state)
        {
            WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
        }
    }
}
