/*
 * Drives the rename dialog. On init it binds the close, random-name and confirm buttons, wraps the
 * currency image and resolves the configured rename cost, then fills the cost or free-rename text
 * through _init. Confirming runs a chain of checks on the entered name, and each failing check
 * shows a tip and plays the error animation. A valid name goes straight to the player manager
 * while free renames remain. Otherwise a payment prompt comes first, and a shortfall leads to a
 * shop prompt. Player-info change messages re-run _init, so the free or paid display follows the
 * rename count.
 */
using UnityEngine;
using GarvaFen;

//---在这里定义你自定义的扩展UI界面窗口事件
public class WCGGGUIWndChangePlayerName : _ATALBasicUISubWnd<WCGGGUIMonoChangePlayerName>
{
    //依赖
    WCGShopGoodsPriceInfo _m_dRenameCost;
    /// <summary>
    /// Sprite wrapper over wnd.currencyImage that shows the rename price's currency. It is created
    /// in _onWndInitDone, so it stays null if wnd was null.
    /// </summary>
    WCGGuiWndSprite _m_wCurrencyIcon;

    public WCGGGUIWndChangePlayerName(WCGGGUIMonoChangePlayerName _wnd)
        :base(_wnd)
    {}

    //--------重载函数区
    protected override void _onShowWnd()
    {
        
    }
    protected override void _onHideWnd()
    {
        
    }
    protected override void _onReset()
    {
        if(_m_wCurrencyIcon != null)
        {
            // Releases only the loaded texture and keeps the wrapper for reuse. _onDiscard, by
            // contrast, discards the wrapper and nulls it.
            _m_wCurrencyIcon.discardTexture();
        }
    }
    protected override void _onDiscard()
    {
        // Pairs with the registration in _onWndInitDone, so a discarded window no longer reacts to
        // player-info changes.
        WinMsg.UnregisterMsg(WinMsgType.ON_PLAYER_INFO_CHANGE, _onPlayerInfoChg);
        if(_m_wCurrencyIcon != null)
        {
            _m_wCurrencyIcon.discard();
        }
        _m_wCurrencyIcon = null;
    }

    protected override void _onWndInitDone()
    {
        // Registered before the null check, so the subscription exists even when wnd is missing.
        // _onDiscard removes it.
        WinMsg.RegisterMsg(WinMsgType.ON_PLAYER_INFO_CHANGE, _onPlayerInfoChg);
        if (null == wnd)
        {
            return;
        }

        ALUGUICommon.combineBtnClick(wnd.closeBtn, _onClickCloseBtn);
        ALUGUICommon.combineBtnClick(wnd.randomBtn, _onClickRandomBtn);
        ALUGUICommon.combineBtnClick(wnd.comfirmBtn, _onclickComfirmBtn);

        _m_wCurrencyIcon = new WCGGuiWndSprite(wnd.currencyImage);
        // The price comes from the general config's rename_cost and is read only here.
        _m_dRenameCost = WCGSingleton<WCGPlayerResourceMgr>.instance.transfromUnifromInfo(WCGSingleton<WCGRefCoreMgr>.instance.general.rename_cost);
        _init();
    }

    //------------依据业务需要定义的方法
    public void _init()
    {
        if (null == wnd)
        {
            return;
        }

        // The random-name button is shown only when the game language is ZH_CN.
        ALUGUICommon.setGameObjEnable(wnd.randomBtn, WCGGameSetting.instance.getCurrentLanguage() == EWCGLanguage.ZH_CN);
        // Renames are free while RENAME_COUNT does not exceed max_free_change_name_num. With 3
        // free renames and a count of 3, 3 - 3 = 0 takes the free branch; a count of 4 gives 1 and
        // shows the price. The confirm handler uses the same test written as > 0.
        if ((WCGSingleton<WCGPlayerMgr>.instance.playerInfo[EWCGPlayerParam.RENAME_COUNT]) - (WCGSingleton<WCGRefCoreMgr>.instance.general.max_free_change_name_num) <= 0)
        {
            ALUGUICommon.setLabelTxt(wnd.changeNameTipsText, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*rename_free"));
            ALUGUICommon.setLabelTxt(wnd.changeNameText, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*re_name"));
            if(_m_wCurrencyIcon != null)
            {
                _m_wCurrencyIcon.hideWnd();
            }
        }
        else
        {
            if(null == _m_dRenameCost)
            {
                ALUGUICommon.setGameObjDisable(wnd.changeNameText);
            }
            else
            {
                ALUGUICommon.setLabelTxt(wnd.changeNameText, _m_dRenameCost.num);
            }

            ALUGUICommon.setGameObjDisable(wnd.changeNameTipsText);
            if(_m_wCurrencyIcon != null && _m_dRenameCost != null)
            {
                _m_wCurrencyIcon.setTexture(_m_dRenameCost.resIcon);
                _m_wCurrencyIcon.showWnd();
            }
        }

        // Every refresh ends by hiding the window, including the refresh triggered by a
        // player-info change message.
        hideWnd();
    }

    void _onclickComfirmBtn(GameObject _go)
    {
        if (null == wnd || wnd.userName == null)
        {
            return;
        }

        // Checks run in order and stop at the first failure: empty name, then illegal characters,
        // then length outside min_name_length..max_name_length, then a name equal to the current
        // PlayerName.
        if(string.IsNullOrEmpty(wnd.userName.text))
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*name_can_not_be_null"));
            _reNameErrorShow();
            return;
        }

        if(WCGSingleton<WCGCharacterDetermineMgr>.instance.isIllegal(wnd.userName.text))
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*contains_special_characters"));
            _reNameErrorShow();
            return;
        }

        if(!WCGSingleton<WCGCharacterDetermineMgr>.instance.isSuitableLength(wnd.userName.text, WCGSingleton<WCGRefCoreMgr>.instance.general.min_name_length, WCGSingleton<WCGRefCoreMgr>.instance.general.max_name_length))
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*nickname_length_does_not_match"));
            _reNameErrorShow();
            return;
        }

        if(wnd.userName.text.Equals(WCGSingleton<WCGPlayerMgr>.instance.playerInfo.PlayerName))
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*new_name_same_old_name"));
            _reNameErrorShow();
            return;
        }


        if ((WCGSingleton<WCGPlayerMgr>.instance.playerInfo[EWCGPlayerParam.RENAME_COUNT]) - (WCGSingleton<WCGRefCoreMgr>.instance.general.max_free_change_name_num) > 0)
        {
            // Paid path: the prompt is formatted with the cost amount and a currency name
            // translated from "#*" plus the EWCGCurrency name of subId. The callback reads
            // wnd.userName.text only when the prompt's confirm button is pressed, so the name sent
            // is whatever the field holds at that moment.
            WCGPMesMgr.instance.showTwoBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*confirm_payment_purchase", new object[] { _m_dRenameCost.num, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*" + (EWCGCurrency)_m_dRenameCost.subId) }),
                WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*cancel"), null,
                WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*comfirm"), () =>
                {
                    // The resource check happens only after the player confirms. Without enough of
                    // the currency, no rename request is sent and the shop prompt opens instead.
                    if (!WCGSingleton<WCGPlayerResourceMgr>.instance.isResourceEnough((EWCGCurrency)_m_dRenameCost.subId, _m_dRenameCost.num, false))
                    {
                        _goShopping();
                    }
                    else
                    {
                        WCGSingleton<WCGPlayerMgr>.instance.RequestRename(wnd.userName.text);
                    }
                });
        }
        else
        {
            WCGSingleton<WCGPlayerMgr>.instance.RequestRename(wnd.userName.text);
        }
    }

    void _goShopping()
    {
        // On confirm, this quits the player-detail scene and enters the shop scene. It passes a
        // callback that enters the main scene and registers the main scene's default view as an
        // enter delegate.
        WCGPMesMgr.instance.showTwoBtnMes(string.Format(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*go_go_shop_buy"), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*" + (EWCGCurrency)_m_dRenameCost.subId)),
               WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*cancel"), null,
               WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*comfirm"), () =>
               {
                   _ATWCGBasicAdditionUIScene<WCGGGUIAddScenePlayerDetailInfo>.instance.quitScene();
                   _ATWCGBasicUIScene<WCGGUISceneShop>.instance.EnterScene(() =>
                   {
                       _ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterScene();
                       _ATWCGBasicUIScene<WCGGUISceneMain>.instance.regEnterDelegate(_ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterDefaultView);
                   });
               });
    }

    void _onClickRandomBtn(GameObject _go)
    {
        if (null == wnd || wnd.userName == null)
        {
            return;
        }

        // Overwrites whatever the player typed. Nothing is validated until confirm.
        wnd.userName.text = WCGSingleton<WCGPlayerMgr>.instance.getRandomName();
    }

    void _onClickCloseBtn(GameObject _go)
    {
        if(null == wnd)
        {
            return;
        }

        hideWnd();
    }

    void _reNameErrorShow()
    {
        if(null == wnd || wnd.reNameAnimation == null)
        {
            return;
        }

        // Feedback for every failed check in _onclickComfirmBtn. It is skipped silently when no
        // animation is assigned.
        wnd.reNameAnimation.Play();
    }

    void _onPlayerInfoChg(params object[] _objs)
    {
        // Message arguments are ignored; any player-info change triggers a full _init refresh.
        _init();
    }
}
