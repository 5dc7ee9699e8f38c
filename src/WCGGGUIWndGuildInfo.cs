/*
 * Drives the guild information window, which exists as one shared instance. When shown, it
 * subscribes to guild, donation, sign-in, resource and shop notifications, asks for the member
 * list, selects the CHAT tab and fills the header from the guild held by WCGGuildMgr. When hidden,
 * it removes the same subscriptions. _onWndInitDone builds wrappers for the tabs, icons, red tips
 * and resource items from the mono object, and _onReset and _onDiscard release them. Tab clicks
 * and code-driven selections both pass through _onSetSelectTab, which keeps one selected tab and
 * tells the addition scene which guild view to show.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndGuildInfo : _AWCGGGUIBasicWnd<WCGGGUIMonoGuildInfo>
{
    /// <summary>
    /// Created when the class loads; the instance getter builds a new one only if this field has
    /// become null.
    /// </summary>
    private static WCGGGUIWndGuildInfo _g_instance = new WCGGGUIWndGuildInfo();

    private List<WCGGGUIWndGuildInfoTab> _m_lTabList = null;
    private WCGGuiWndTexture _m_wGuildIconWnd = null;
    private WCGGuiWndSprite _m_wNationalIconWnd = null;
    private WCGGGUIWndCommonRedTip _m_wAppRedTip = null;

    /// <summary>
    /// The tab currently marked as selected. _onShowWnd clears it so that selecting the same tab
    /// again is not skipped by the equality check in _onSetSelectTab.
    /// </summary>
    private WCGGGUIWndGuildInfoTab _m_wSelectTabView = null;

    /// <summary>
    /// Borrowed from the first DONATE tab in _onWndInitDone. _onReset and _onDiscard only drop this
    /// reference, because the tab that owns the red tip resets and discards it.
    /// </summary>
    private WCGGGUIWndCommonRedTip _m_wDonateRedTip = null;

    private List<WCGGGUIWndCommonPlayerResItem> _m_wPlayerResList = null;

    /// <summary>
    /// Borrowed in the same way from the first SHOP tab, and never reset or discarded through this
    /// field.
    /// </summary>
    private WCGGGUIWndCommonRedTip _m_wShopTipWnd = null;

    /// <summary>
    /// Stored by showWnd(tab, id) and exposed through showSerializeId. No code in this class reads
    /// it.
    /// </summary>
    private long _m_lShowSerializeId = 0;

    protected WCGGGUIWndGuildInfo()
        : base(EALUIWndLayer.NORMAL)
    { }

    public static WCGGGUIWndGuildInfo instance
    {
        get
        {
            if (null == _g_instance)
            {
                _g_instance = new WCGGGUIWndGuildInfo();
            }
            return _g_instance;
        }
    }

    public long showSerializeId
    {
        get
        {
            return _m_lShowSerializeId;
        }
    }

    protected override string _monoAssetPath
    {
        get
        {
            return WCGGGUIMonoGuildInfo.assetPath;
        }
    }

    protected override string _monoObjName
    {
        get
        {
            return WCGGGUIMonoGuildInfo.objName;
        }
    }

    protected override ALResourceCore _resourceCore
    {
        get
        {
            return WCGGameResCore.instance;
        }
    }

    /// <summary>
    /// Every message and event subscribed here has a matching removal in _onHideWnd. A handler
    /// added here without a removal there stays attached after the window hides.
    /// </summary>
    protected override void _onShowWnd()
    {
        //message
        WinMsg.RegisterMsg(WinMsgType.ON_QUIT_GUILD, _onQuitGuild);
        WinMsg.RegisterMsg(WinMsgType.ON_GUILD_MEMBER_LIST_CHANGE, _onRetGuildMemberList);
        WinMsg.RegisterMsg(WinMsgType.ON_REFRESH_GUILD_MEMBER, _onGuildMemberRefreshList);
        WinMsg.RegisterMsg(WinMsgType.ON_RET_PLAYER_GUILD_INFO, _onGuildInfoUpdate);
        WinMsg.RegisterMsg(WinMsgType.ON_GUILD_MEMBER_LIST_CHANGE, _onRetGuildMemberList);
        WinMsg.RegisterMsg(WinMsgType.ON_GUILD_APPLY_LIST_CHANGE, _onGuildApplyListChg);

        WinMsg.RegisterMsg(WinMsgType.ON_GUILD_DAILY_SIGN, _onGuildDailySign);

        WinMsg.RegisterMsg(WinMsgType.ON_RET_GUILD_DONATE_REQ_LIST, _onRetGuildDonateReqList);
        WinMsg.RegisterMsg(WinMsgType.ON_UPDATE_GUILD_DONATE_REQ, _onGuildDonateReqUpdate);
        WinMsg.RegisterMsg(WinMsgType.ON_REMOVE_GUILD_DONATE_REQ, _onRemoveDuildDonateReq);
        WinMsg.RegisterMsg(WinMsgType.ON_SEND_GUILD_DONATE_REQ, _onSendGuildDonateReq);

        WCGSingleton<WCGPlayerResourceMgr>.instance.onResourceCountChg += _onPlayerResCountChange;

        WCGSingleton<WCGGuildShopMgr>.instance.onShopInfoChg += _onGuildShopInfoChg;

        // The reply arrives later as ON_GUILD_MEMBER_LIST_CHANGE, which _onRetGuildMemberList
        // handles by redrawing the member count.
        WCGSingleton<WCGGuildMgr>.instance.reqGuildMemberList();
        // 重加进入公会时重设CD 
        WCGSingleton<WCGGuildMgr>.instance.resetSendChatCD();

        // Clearing the old selection first means the CHAT selection below always goes through:
        // that tab is highlighted again and the scene view is switched again on every show.
        if (_m_wSelectTabView != null)
        {
            _m_wSelectTabView.setSelected(false);
            _m_wSelectTabView = null;
        }

        _setSelectTab(EWCGGuildInfoTab.CHAT);

        _refreshWindow();

        //显示新捐赠记录
        List<WCGGuildDonateLogNotice> noticeList = WCGSingleton<WCGGuildMgr>.instance.getDonateLogNewestNotice();
        // Only the entry at index 0 is queued on each show, and it is then removed from the list
        // that getDonateLogNewestNotice returned.
        if (noticeList.Count > 0)
        {
            WCGGuildDonateLogNotice notice = noticeList[0];
            WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIWndQueueGuildDonateNoticeNode(notice));
            noticeList.RemoveAt(0);
        }
    }

    protected override void _onHideWnd()
    {
        WinMsg.UnregisterMsg(WinMsgType.ON_QUIT_GUILD, _onQuitGuild);
        WinMsg.UnregisterMsg(WinMsgType.ON_GUILD_MEMBER_LIST_CHANGE, _onRetGuildMemberList);
        WinMsg.UnregisterMsg(WinMsgType.ON_REFRESH_GUILD_MEMBER, _onGuildMemberRefreshList);
        WinMsg.UnregisterMsg(WinMsgType.ON_RET_PLAYER_GUILD_INFO, _onGuildInfoUpdate);

        WinMsg.UnregisterMsg(WinMsgType.ON_GUILD_MEMBER_LIST_CHANGE, _onRetGuildMemberList);
        WinMsg.UnregisterMsg(WinMsgType.ON_GUILD_APPLY_LIST_CHANGE, _onGuildApplyListChg);

        WinMsg.UnregisterMsg(WinMsgType.ON_GUILD_DAILY_SIGN, _onGuildDailySign);
        //捐赠
        WinMsg.UnregisterMsg(WinMsgType.ON_RET_GUILD_DONATE_REQ_LIST, _onRetGuildDonateReqList);
        WinMsg.UnregisterMsg(WinMsgType.ON_UPDATE_GUILD_DONATE_REQ, _onGuildDonateReqUpdate);
        WinMsg.UnregisterMsg(WinMsgType.ON_REMOVE_GUILD_DONATE_REQ, _onRemoveDuildDonateReq);
        WinMsg.UnregisterMsg(WinMsgType.ON_SEND_GUILD_DONATE_REQ, _onSendGuildDonateReq);

        WCGSingleton<WCGPlayerResourceMgr>.instance.onResourceCountChg -= _onPlayerResCountChange;

        //商店info
        WCGSingleton<WCGGuildShopMgr>.instance.onShopInfoChg -= _onGuildShopInfoChg;
    }

    /// <summary>
    /// Unlike _onDiscard, this keeps the tab list object (emptied) and the icon wrappers, and only
    /// gives up the icon textures, so the wrapper objects can be used again.
    /// </summary>
    protected override void _onReset()
    {
        if (_m_lTabList != null)
        {
            WCGGGUIWndGuildInfoTab wndTab = null;
            for (int index = 0; index < _m_lTabList.Count; ++index)
            {
                wndTab = _m_lTabList[index];
                if (null == wndTab)
                {
                    continue;
                }
                wndTab.resetWnd();
            }
            _m_lTabList.Clear();
        };
        _m_wDonateRedTip = null;
        _m_wShopTipWnd = null;
        if (_m_wGuildIconWnd != null)
        {
            _m_wGuildIconWnd.discardTexture();
        }
        if (_m_wNationalIconWnd != null)
        {
            _m_wNationalIconWnd.discardTexture();
        }
        if (_m_wAppRedTip != null)
        {
            _m_wAppRedTip.resetWnd();
        }

        if (_m_wPlayerResList != null)
        {
            for (int i = 0; i < _m_wPlayerResList.Count; ++i)
            {
                _m_wPlayerResList[i].resetWnd();
            }
        };
    }

    /// <summary>
    /// Discards each child wrapper and nulls the fields, so the tabs and icons must be built again
    /// by _onWndInitDone before the window can be used.
    /// </summary>
    protected override void _onDiscard()
    {
        if (_m_lTabList != null)
        {
            WCGGGUIWndGuildInfoTab wndTab = null;
            for (int index = 0; index < _m_lTabList.Count; ++index)
            {
                wndTab = _m_lTabList[index];
                if (null == wndTab)
                {
                    continue;
                }
                wndTab.discard();
            }
            _m_lTabList.Clear();
            _m_lTabList = null;
        };
        if (_m_wGuildIconWnd != null)
        {
            _m_wGuildIconWnd.discard();
        }
        _m_wGuildIconWnd = null;
        if (_m_wNationalIconWnd != null)
        {
            _m_wNationalIconWnd.discard();
        }
        _m_wNationalIconWnd = null;
        if (_m_wAppRedTip != null)
        {
            _m_wAppRedTip.discard();
        }
        _m_wAppRedTip = null;
        if (_m_wPlayerResList != null)
        {
            for (int i = 0; i < _m_wPlayerResList.Count; ++i)
            {
                _m_wPlayerResList[i].discard();
            }
            _m_wPlayerResList.Clear();
        };
        _m_wDonateRedTip = null;
        _m_wShopTipWnd = null;
    }

    /// <summary>
    /// Runs once the mono object exists and turns its references into wrappers. Tabs with a null
    /// entry or a missing toggle mono are skipped, so _m_lTabList can be shorter than monoTabList
    /// while keeping its order.
    /// </summary>
    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
        _m_lTabList = new List<WCGGGUIWndGuildInfoTab>();
        if (wnd.monoTabList != null)
        {
            WCGGGUIGuildInfoTabMono monoTab = null;
            WCGGGUIWndGuildInfoTab wndTab = null;
            for (int index = 0; index < wnd.monoTabList.Count; ++index)
            {
                monoTab = wnd.monoTabList[index];
                if (null == monoTab || null == monoTab.monoTab)
                {
                    continue;
                }
                wndTab = new WCGGGUIWndGuildInfoTab(monoTab.monoTab, monoTab.type);
                _m_lTabList.Add(wndTab);

                // If several tabs have the same type, only the first DONATE tab and the first SHOP
                // tab supply a red tip.
                if(monoTab.type == EWCGGuildInfoTab.DONATE && _m_wDonateRedTip == null)
                {
                    _m_wDonateRedTip = wndTab.redTipWnd;
                }
                else if (monoTab.type == EWCGGuildInfoTab.SHOP && _m_wShopTipWnd == null)
                {
                    _m_wShopTipWnd = wndTab.redTipWnd;
                }

                // Routes each tab click into the same selection path that _setSelectTab uses.
                wndTab.clickSelectDelegate += _onSetSelectTab;
            }
        };

        if (null != wnd.icon)
        {
            _m_wGuildIconWnd = new WCGGuiWndTexture(wnd.icon);
        };
        if (null != wnd.nationalIcon)
        {
            _m_wNationalIconWnd = new WCGGuiWndSprite(wnd.nationalIcon);
        };

        if (null != wnd.monoAppRedTip)
        {
            _m_wAppRedTip = new WCGGGUIWndCommonRedTip(wnd.monoAppRedTip);
        };
        //player resource
        _m_wPlayerResList = new List<WCGGGUIWndCommonPlayerResItem>();
        if(wnd.monoResList !=null)
        {
            for(int i=0;i<wnd.monoResList.Count;++i)
            {
                _m_wPlayerResList.Add(new WCGGGUIWndCommonPlayerResItem(wnd.monoResList[i]));
            }
        }


        ALUGUICommon.combineBtnClick(wnd.btnReturn, _onClickReturnButton);
        ALUGUICommon.combineBtnClick(wnd.btnSetting, _onClickSettingButton);
        ALUGUICommon.combineBtnClick(wnd.btnApplyReview, _onClickApplyReviewButton);

        ALUGUICommon.combineBtnClick(wnd.btnSign, _onClickSignButton);

    }

    /// <summary>
    /// Stores the id before showing. The requested tab is applied after showWnd() returns, so it
    /// replaces whatever tab the show step selected, such as CHAT from _onShowWnd.
    /// </summary>
    public void showWnd(EWCGGuildInfoTab _guildTab, long _showSerializeId)
    {
        _m_lShowSerializeId = _showSerializeId;
        showWnd();
        _setSelectTab(_guildTab);
    }
    #region refresh 
    private void _refreshWindow()
    {
        _showGuildInfo();
        _showPlayerRes();
        _showAppRedTip();
    }
    /// <summary>
    /// Returns early without a guild. refreshDailySignState, _showMemberCount and the red-tip
    /// methods, however, read guild directly.
    /// </summary>
    private void _showGuildInfo()
    {
        WCGGuildInfo guildInfo = WCGSingleton<WCGGuildMgr>.instance.guild;
        if (guildInfo == null)
        {
            return;
        }
        ALUGUICommon.setLabelTxt(wnd.txtName, guildInfo.name);
        ALUGUICommon.setLabelTxt(wnd.txtGuildId, guildInfo.Id);

        ALUGUICommon.setLabelTxt(wnd.txtGuildLv, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*Level", guildInfo.level));

        // Example: with exp 300 and upgrade_need_exp 1200, the label reads "300/1200" and the
        // slider is set to 0.25. If the level has no row, the label and slider keep their previous
        // values.
        WCGGuildLevelRefObj levelRef = WCGSingleton<WCGRefCoreMgr>.instance.guildLevelMap.getRef(guildInfo.level);
        if (levelRef != null)
        {
            ALUGUICommon.setLabelTxt(wnd.txtExp, string.Format("{0}/{1}", guildInfo.exp, levelRef.upgrade_need_exp));
            //set exp slider
            ALUGUICommon.setSliderScale(wnd.sldExp, (float)guildInfo.exp / (float)levelRef.upgrade_need_exp);
        }

        ALUGUICommon.setLabelTxt(wnd.txtManifesto, guildInfo.manifesto);

        _showMemberCount();

        //set icon
        if (_m_wGuildIconWnd != null)
        {
            _m_wGuildIconWnd.setTexture(guildInfo.icon);
        }
        if (_m_wNationalIconWnd != null)
        {
            _m_wNationalIconWnd.setTexture(guildInfo.nationalIcon);
        }

        // The apply-review button is shown only when the player's guild post is MASTER.
        // _onGuildMemberRefreshList repeats this same check.
        ALUGUICommon.setGameObjEnable(wnd.btnApplyReview, guildInfo.guildPost == EWCGGuildPost.MASTER);

        _showDonateRedTip();
        _showShopRedTip();

        refreshDailySignState();
    }

    /// <summary>
    /// Shows signedShow when the guild reports today's sign-in as done, and unSignShow otherwise.
    /// It also re-enables the sign button that _onClickSignButton disabled.
    /// </summary>
    public void refreshDailySignState()
    {
        bool state = WCGSingleton<WCGGuildMgr>.instance.guild.isDailySigned;

        ALUGUICommon.setGameObjEnable(wnd.signedShow, state);
        ALUGUICommon.setGameObjEnable(wnd.unSignShow, !state);
        ALUGUICommon.setButtonEnable(wnd.btnSign, true);
    }

    private void _showMemberCount()
    {
        ALUGUICommon.setLabelTxt(wnd.txtMemCount, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*guild_member_count", WCGSingleton<WCGGuildMgr>.instance.guild.memberCount, WCGSingleton<WCGGuildMgr>.instance.guild.maxCount));
    }

    private void _showAppRedTip()
    {
        if (_m_wAppRedTip != null)
        {
            // The number on the red tip is the count of entries in the guild's apply list.
            _m_wAppRedTip.showRedTipNum(WCGSingleton<WCGGuildMgr>.instance.guild.applyList.Count);
        }
    }

    /// <summary>
    /// Each resource item shows the player's current amount of its own resType.
    /// </summary>
    private void _showPlayerRes()
    {
        WCGGGUIWndCommonPlayerResItem resItem = null;
        for (int index = 0; index < _m_wPlayerResList.Count; ++index)
        {
            resItem = _m_wPlayerResList[index];
            resItem.setItem(WCGSingleton<WCGPlayerResourceMgr>.instance.getValue(resItem.resType), null);
        }
    }

    private void _showDonateRedTip()
    {
        if(_m_wDonateRedTip!=null)
        {
            _m_wDonateRedTip.showRedTipNum(WCGSingleton<WCGGuildMgr>.instance.guild.getDonateRedTipNum());
        }
    }

    private void _showShopRedTip()
    {
        if (_m_wShopTipWnd != null)
        {
            // The shop red tip only ever shows 1 or 0, since it reflects a single flag rather than
            // a count.
            _m_wShopTipWnd.showRedTipNum(WCGSingleton<WCGGuildShopMgr>.instance.IsHaveFlashIcon ? 1 : 0);
        }
    }
    #endregion

    #region select tab view
    /// <summary>
    /// Calls _onSetSelectTab for every tab whose type matches. If two tabs share a type, the later
    /// one ends up selected. If none match, the selection stays as it was.
    /// </summary>
    private void _setSelectTab(EWCGGuildInfoTab _tabView)
    {
        WCGGGUIWndGuildInfoTab wndTab = null;
        for (int index = 0; index < _m_lTabList.Count; ++index)
        {
            wndTab = _m_lTabList[index];
            if (null == wndTab)
            {
                continue;
            }
            else if (wndTab.tabType == _tabView)
            {
                _onSetSelectTab(wndTab);
            }
        }
    }

    /// <summary>
    /// Returns early for null or for the tab that is already selected, so repeated clicks do not
    /// switch the scene view again. Deselecting before selecting keeps at most one tab highlighted.
    /// </summary>
    private void _onSetSelectTab(WCGGGUIWndGuildInfoTab _tabItem)
    {
        if (null == _tabItem || _m_wSelectTabView == _tabItem)
        {
            return;
        }

        if (_m_wSelectTabView != null)
        {
            _m_wSelectTabView.setSelected(false);
        }
        _m_wSelectTabView = _tabItem;

        if (_m_wSelectTabView != null)
        {
            _m_wSelectTabView.setSelected(true);
			_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneGuildInfo>.instance.switchGuildView(_m_wSelectTabView.tabType);
        }
    }
    #endregion

    #region click event
    private void _onClickReturnButton(GameObject _go)
    {
        WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
    }

    private void _onClickSettingButton(GameObject _go)
    {
        WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIWndQueueGuildSettingNode());
    }

    private void _onClickApplyReviewButton(GameObject _go)
    {
        WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIWndQueueGuildApplyNode());
    }

    /// <summary>
    /// The button stays disabled until ON_GUILD_DAILY_SIGN arrives, at which point
    /// refreshDailySignState enables it again.
    /// </summary>
    private void _onClickSignButton(GameObject _go)
    {
        WCGSingleton<WCGGuildMgr>.instance.reqGuildDailySign();
        ALUGUICommon.setButtonEnable(wnd.btnSign, false);
    }
    #endregion

    #region message 
    private void _onQuitGuild(params object[] _objs)
    {
        // Leaving the guild moves the UI queue straight to the MAIN stage and the MAIN view.
        WCGSingleton<WCGGUIQueueMgr>.instance.quitToUIView(EWCGUIQueueStageType.MAIN, EWCGUIQueueUIViewType.MAIN);
    }

    /// <summary>
    /// Redraws only the member-count label, and only after some tab has been selected.
    /// </summary>
    private void _onRetGuildMemberList(params object[] _objs)
    {
        if(_m_wSelectTabView == null)
        {
            return;
        }
        _showMemberCount();
    }

    private void _onGuildApplyListChg(params object[] _objs)
    {
        _showAppRedTip();
    }

    private void _onGuildDailySign(params object[] _objs)
    {
        refreshDailySignState();
    }

    private void _onRetGuildDonateReqList(params object[] _objs)
    {
        _showDonateRedTip();
    }

    private void _onGuildDonateReqUpdate(params object[] _objs)
    {
        _showDonateRedTip();
    }

    private void _onRemoveDuildDonateReq(params object[] _obj)
    {
        _showDonateRedTip();
    }

    

    private void _onSendGuildDonateReq(params object[] _obj)
    {
        _showDonateRedTip();
    }

    /// <summary>
    /// Updates the first item whose resType matches the changed currency, using the new value.
    /// </summary>
    private void _onPlayerResCountChange(EWCGCurrency _type, long _srcValue, long _nowValue)
    {
        WCGGGUIWndCommonPlayerResItem resItem = null;
        for (int index = 0; index < _m_wPlayerResList.Count; ++index)
        {
            resItem = _m_wPlayerResList[index];
            if (null == resItem)
            {
                continue;
            }
            else if (resItem.resType == _type)
            {
                resItem.setItem(_nowValue, null);
                break;
            }
        };

		// The shop prices are refreshed on every resource change, whatever the currency.
		WCGGGUIWndGuildShop.instance.refreshShopGoodsPrice();
    }



    /// <summary>
    /// Draws the shop red tip the same way as _showShopRedTip.
    /// </summary>
    private void  _onGuildShopInfoChg()
    {
        if (_m_wShopTipWnd != null)
        {
            _m_wShopTipWnd.showRedTipNum(WCGSingleton<WCGGuildShopMgr>.instance.IsHaveFlashIcon?1:0);
        }
    }

    private void _onGuildMemberRefreshList(params object[] _objs)
    {
        if (_m_wSelectTabView == null)
        {
            return;
        }
        ALUGUICommon.setGameObjEnable(wnd.btnApplyReview, WCGSingleton<WCGGuildMgr>.instance.guild.guildPost == EWCGGuildPost.MASTER);
    }

    /// <summary>
    /// Redraws the whole header. Member count, red tips and sign state are included, because
    /// _showGuildInfo calls each of them.
    /// </summary>
    private void _onGuildInfoUpdate(params object[] _objs)
    {
        _showGuildInfo();
    }
    #endregion

    /// <summary>
    /// A toggle tab tagged with the guild view it stands for. A click on its select button calls
    /// clickSelectDelegate with the tab itself, and discarding the tab clears that delegate so the
    /// owning window's handler is not kept.
    /// </summary>
    public class WCGGGUIWndGuildInfoTab : _ATWCGGGUIWndToggleItem<WCGGGUIMonoCommonToggle>
    {
        private EWCGGuildInfoTab _m_eTabType;

        public System.Action<WCGGGUIWndGuildInfoTab> clickSelectDelegate;

        public WCGGGUIWndGuildInfoTab(WCGGGUIMonoCommonToggle _wnd, EWCGGuildInfoTab _tabType)
            : base(_wnd)
        {
            _m_eTabType = _tabType;
        }

        public EWCGGuildInfoTab tabType
        {
            get
            {
                return _m_eTabType;
            }
        }

        protected override void _onDiscard()
        {
            base._onDiscard();
            clickSelectDelegate = null;
        }

        protected override void _onClickSelectButton(GameObject _go)
        {
            if (clickSelectDelegate != null)
            {
                clickSelectDelegate(this);
            }
        }
    }
}
