/*
 * Runs the sub-window where the player enters new guild manifesto text and sends it to the guild
 * manager. While the window is visible it listens for the manifesto-change result. The confirm
 * button is disabled after a request is sent and stays disabled until that result arrives. Success
 * closes the window through the GUI queue's Esc rollback. Failure re-enables confirm so the player
 * can edit the text and retry.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndChangeGuildManifesto : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoChangeGuildManifesto> 
{
    private     WCGGGUIWndCommonPlayerResItem        _m_wCostResItem                 = null;
    public WCGGGUIWndChangeGuildManifesto(WCGGGUIMonoChangeGuildManifesto _wnd)
        :base(_wnd)
    {
    }

    protected override void _onShowWnd()
    {
        // This registration is paired with the unregister in _onHideWnd, so
        // _onGuildManifestoChange only receives results while the window is shown.
        WinMsg.RegisterMsg(WinMsgType.on_GUILD_MANIFESTO_CHANGE, this._onGuildManifestoChange);
        // Each opening re-enables confirm, which an earlier unanswered request may have left
        // disabled, and clears the input field.
        GarvaFen.ALUGUICommon.setButtonEnable(this.wnd.btnComfirm,true);
        this.wnd.inputName.text= string.Empty;
    }

    protected override void _onHideWnd()
    {
        WinMsg.UnregisterMsg(WinMsgType.on_GUILD_MANIFESTO_CHANGE, this._onGuildManifestoChange);
    }

    protected override void _onReset()
    {
        // _m_wCostResItem is null-checked because no code in this class assigns it.
        if(this._m_wCostResItem!=null)
        {
            this._m_wCostResItem.resetWnd();
        }
    }

    protected override void _onDiscard()
    {
        if(this._m_wCostResItem!=null)
        {
            this._m_wCostResItem.discard();
        }
        this._m_wCostResItem = null;
    }

    protected override void _onWndInitDone()
    {
        if(wnd==null)
        {
            return;
        }
    
        GarvaFen.ALUGUICommon.combineBtnClick(this.wnd.btnClose, _onClickCloseBtn);
        GarvaFen.ALUGUICommon.combineBtnClick(this.wnd.btnComfirm, _onclickComfirmBtn);
        // The hint gets the configured minimum and maximum manifesto lengths as format arguments;
        // this class only displays them and does not check the length itself.
        GarvaFen.ALUGUICommon.setLabelTxt(this.wnd.txtInputTip 
                                            ,WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*input_guild_manifesto_length_tip"
                                                                                                ,WCGSingleton<WCGRefCoreMgr>.instance.general.guild_manifesto_min_length
                                                                                                , WCGSingleton<WCGRefCoreMgr>.instance.general.guild_manifesto_max_length));
    }

    private void _onclickComfirmBtn(GameObject _go)
    {
        if(this.wnd==null || this.wnd.inputName==null)
        {
            return;
        }
        // The checks run in order and stop at the first failure, so only one tip is shown per
        // click.
        if(string.IsNullOrEmpty(this.wnd.inputName.text))
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*guild_name_can_not_be_null"));
            return;
        }
        if(WCGSingleton<WCGCharacterDetermineMgr>.instance.isIllegal(this.wnd.inputName.text))
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*contains_special_characters"));
            return;
        }
        if(this.wnd.inputName.text.Equals(WCGSingleton<WCGGuildMgr>.instance.guild.name))
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*guild_new_name_same_old_name"));
            return;
        }

        WCGSingleton<WCGGuildMgr>.instance.reqChangeGuildManifesto(this.wnd.inputName.text);
        // Disabling confirm blocks repeat requests until _onGuildManifestoChange re-enables it or
        // closes the window.
        GarvaFen.ALUGUICommon.setButtonEnable(this.wnd.btnComfirm, false);
    }

    private void _onClickCloseBtn(GameObject _go)
    {
        if(this.wnd==null)
        {
            return;
        }
        WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
    }

    private void _onGuildManifestoChange(params object[] _objs)
    {
        // The message's first argument must be a bool success flag.
        bool _state = (bool)_objs[0];
        if(_state)
        {
            WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
        }
        else
        {
            GarvaFen.ALUGUICommon.setButtonEnable(this.wnd.btnComfirm, true);
        }
    }
}
