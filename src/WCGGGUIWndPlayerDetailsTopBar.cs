/*
 * Drives the top bar of the player-details screen in one of three modes: the local player's own
 * details, a friend's, or a guild member's. Each show method fills the shared fields (name, UID,
 * level, head icon, current and best grade, exp bar, weekly bars) through _setBaseInfo and
 * _setPlayerExp. Its refresh method then hides every operation-button group and enables only the
 * group that fits the mode and the local player's guild post. Only self mode subscribes to
 * player-change and guild-quit messages, and hiding or discarding the bar unsubscribes them.
 * Button handlers re-check guild state before opening confirm dialogs that send guild or friend
 * requests.
 */
using System.Collections.Generic;
using UnityEngine;
using Common;

public class WCGGGUIWndPlayerDetailsTopBar : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoPlayerDetailsTopBar>
{
    /// <summary>
    /// Set by showFriendDetails and showGuildMemberDetails and cleared on hide and discard; the
    /// set-master, kick and add handlers return early while it is null.
    /// </summary>
    private OtherPlayerInfo             _m_iOtherInfo = null;

    /// <summary>
    /// Each widget wrapper below is created only if its mono reference exists, so most uses check
    /// it for null first.
    /// </summary>
    private WCGGuiWndTexture            _m_wPlayerHead = null;
    private WCGGGUIWndGradeIcon         _m_wCurGrade = null;
    private WCGGGUIWndGradeIcon         _m_wMaxGrade = null;
    private WCGGGUIWndCommonSliderInfo  _m_wPlayerExp = null;
    private WCGGGUIWndCommonSliderInfo  _m_wWeeklyExp = null;
    private WCGGGUIWndCommonSliderInfo  _m_wWeeklySilver = null;
    private WCGGGUIWndCommonSliderInfo  _m_wWeeklyGuildExp = null;

    public WCGGGUIWndPlayerDetailsTopBar(WCGGGUIMonoPlayerDetailsTopBar _wnd) : base(_wnd)
    { }

    protected override void _onDiscard()
    {
        _m_iOtherInfo = null;

        if (null != _m_wPlayerHead)         _m_wPlayerHead.discard();
        if (null != _m_wCurGrade)           _m_wCurGrade.discard();
        if (null != _m_wMaxGrade)           _m_wMaxGrade.discard();
        if (null != _m_wPlayerExp)          _m_wPlayerExp.discard();
        if (null != _m_wWeeklyExp)          _m_wWeeklyExp.discard();
        if (null != _m_wWeeklySilver)       _m_wWeeklySilver.discard();
        if (null != _m_wWeeklyGuildExp)     _m_wWeeklyGuildExp.discard();

        // Unregistration mirrors the three registrations in showSelfDetails, so a discarded bar
        // stops reacting to those messages.
        WinMsg.UnregisterMsg(WinMsgType.ON_PLAYER_PARAM_CHANGE, this._onSelfInfoChged);
        WinMsg.UnregisterMsg(WinMsgType.ON_PLAYER_NAME_CHANGE, this._onSelfInfoChged);
        WinMsg.UnregisterMsg(WinMsgType.ON_QUIT_GUILD, this._refreshSelfDetails);
    }

    protected override void _onHideWnd()
    {
        // Hiding ends self-mode tracking and forgets the viewed player, so showing the bar again
        // needs another show call to restore both.
        _m_iOtherInfo = null;
        WinMsg.UnregisterMsg(WinMsgType.ON_PLAYER_PARAM_CHANGE, this._onSelfInfoChged);
        WinMsg.UnregisterMsg(WinMsgType.ON_PLAYER_NAME_CHANGE, this._onSelfInfoChged);
        WinMsg.UnregisterMsg(WinMsgType.ON_QUIT_GUILD, this._refreshSelfDetails);
    }

    protected override void _onReset()
    {
    }

    protected override void _onShowWnd()
    {
    }

    protected override void    _onWndInitDone()
    {
        if (null != wnd.playerHeadTexture) _m_wPlayerHead = new WCGGuiWndTexture(wnd.playerHeadTexture);
        if (null != wnd.curGradeMono) _m_wCurGrade = new WCGGGUIWndGradeIcon(wnd.curGradeMono);
        if (null != wnd.maxGradeMono) _m_wMaxGrade = new WCGGGUIWndGradeIcon(wnd.maxGradeMono);
        if (null != wnd.playerExpMono) _m_wPlayerExp = new WCGGGUIWndCommonSliderInfo(wnd.playerExpMono);
        if (null != wnd.weeklyExpMono) _m_wWeeklyExp = new WCGGGUIWndCommonSliderInfo(wnd.weeklyExpMono);
        if (null != wnd.weeklySilverMono) _m_wWeeklySilver = new WCGGGUIWndCommonSliderInfo(wnd.weeklySilverMono);
        if (null != wnd.weeklyGuildExpMono) _m_wWeeklyGuildExp = new WCGGGUIWndCommonSliderInfo(wnd.weeklyGuildExpMono);


        // One handler serves the quit buttons of both layouts and one serves both dismiss buttons;
        // the handlers read guild state, not which button fired.
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.changeNameBtn, this._onChgNameBtnClick);
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.playerHeadBtn, this._onChgHeadBtnClick);
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.quitGuildBtnOfMemberDetails, this._onQuitGuildBtnClick);
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.quitGuildBtnOfSelfDetails, this._onQuitGuildBtnClick);
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.dismissGuildBtnOfMemberDetails, this._onDismissGuildBtnClick);
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.dismissGuildBtnOfSelfDetails, this._onDismissGuildBtnClick);
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.addGuildMemberBtn, this._onAddGuildMemberBtnClick);
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.kickGuildMemberBtn, this._onKickGuildMemberBtnClick);
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.setAsGuildMaster, this._onSetAsGuildMasterBtnClick);
    }

    /// <summary>
    /// Self mode reads the local player from the player manager and the current exp from the
    /// resource manager. It then subscribes so that later name, icon or guild-quit messages update
    /// the bar while it is shown.
    /// </summary>
    public void showSelfDetails()
    {
        _setBaseInfo(WCGSingleton<WCGPlayerMgr>.instance.playerInfo);
        _setPlayerExp(WCGSingleton<WCGPlayerMgr>.instance.playerInfo, WCGSingleton<WCGPlayerResourceMgr>.instance.getValue(EWCGCurrency.P_EXP));

        _refreshSelfDetails();

        WinMsg.RegisterMsg(WinMsgType.ON_PLAYER_PARAM_CHANGE, this._onSelfInfoChged);
        WinMsg.RegisterMsg(WinMsgType.ON_PLAYER_NAME_CHANGE, this._onSelfInfoChged);
        WinMsg.RegisterMsg(WinMsgType.ON_QUIT_GUILD, this._refreshSelfDetails);
    }

    /// <summary>
    /// Takes params object[] so it can also serve as the ON_QUIT_GUILD message handler; the message
    /// arguments are ignored.
    /// </summary>
    private void    _refreshSelfDetails(params object[] objs)
    {
        // Every group is hidden first, so only the self group stays visible whichever mode ran
        // before.
        _hideAllOpBtns();
        _setObjsActive(wnd.seeSelfDetails, true);

        bool hasGuild = WCGSingleton<WCGGuildMgr>.instance.HasGuild();
        // Without a guild, the label shows the translated not-joined text instead of a guild name.
        string guildNameText = hasGuild ? WCGSingleton<WCGGuildMgr>.instance.guild.name : WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*not_join_guild");
        GarvaFen.ALUGUICommon.setLabelTxt(wnd.guildNameText, guildNameText);
    }

    private void    _onChgNameBtnClick(GameObject _btn)
    {
        WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIAddQueueChangePlayerNameNode());
    }

    private void    _onChgHeadBtnClick(GameObject _btn)
    {
        // If the player info returns no icon list, the head-icon picker is not queued.
        if (null == WCGSingleton<WCGPlayerMgr>.instance.playerInfo.getAllPlayerIcon())
            return;

        WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIWndQueueHeadIconGridNode());
    }

    /// <summary>
    /// Expects the message's first argument to be a WCGPlayerInfo. It refreshes only the head
    /// texture and name label, not level, grades or exp.
    /// </summary>
    private void _onSelfInfoChged(params object[] param)
    {
        WCGPlayerInfo info = param[0] as WCGPlayerInfo;
        _m_wPlayerHead.setTexture(info.CurIcon);
        GarvaFen.ALUGUICommon.setLabelTxt(wnd.playerNameText, info.PlayerName);
    }

    public void showFriendDetails(OtherPlayerInfo _friendInfo)
    {
        if (null == _friendInfo)
            return;

        // Stored before the refresh because _refreshFriendDetails reads the field, not the
        // argument.
        _m_iOtherInfo = _friendInfo;

        _setPlayerExp(_friendInfo, _friendInfo.playerExp);
        _setBaseInfo(_friendInfo);
        _refreshFriendDetails();
    }

    private void    _refreshFriendDetails()
    {
        if (null == _m_iOtherInfo)
            return;

        GarvaFen.ALUGUICommon.setLabelTxt(wnd.guildNameText, _m_iOtherInfo.guildName);

        _hideAllOpBtns();
        _setObjsActive(wnd.seeFriendDetails, true);
    }

    public void showGuildMemberDetails(OtherPlayerInfo _memberInfo)
    {
        if (null == _memberInfo)
            return;

        _m_iOtherInfo = _memberInfo;

        _setBaseInfo(_memberInfo);
        _setPlayerExp(_memberInfo, _memberInfo.playerExp);

        _refreshGuildMemberDetails();
    }

    private void    _refreshGuildMemberDetails()
    {
        // Buttons are hidden before the null check, so with no viewed player every group stays
        // hidden.
        _hideAllOpBtns();

        if (null == _m_iOtherInfo)
            return;

        GarvaFen.ALUGUICommon.setLabelTxt(wnd.guildNameText, _m_iOtherInfo.guildName);

        // The group shown depends on the local player's own post and on whether the viewed UID is
        // the local player. A master viewing someone else gets guildMasterSeeMember, and a member
        // viewing themselves gets guildMemberSeeSelf. Any other post shows no group.
        bool isSelf = WCGSingleton<WCGPlayerMgr>.instance.isPlayerSelf(_m_iOtherInfo.UID);
        EWCGGuildPost post = WCGSingleton<WCGGuildMgr>.instance.guild.guildPost;

        if (EWCGGuildPost.MASTER == post)
        {
            if(true == isSelf)
                _setObjsActive(wnd.guildMasterSeeSelf, true);
            else
                _setObjsActive(wnd.guildMasterSeeMember, true);
        }
        else if (EWCGGuildPost.MEMBER == post)
        {
            if (true == isSelf)
                _setObjsActive(wnd.guildMemberSeeSelf, true);
            else
                _setObjsActive(wnd.guildMemberSeeMember, true);
        }
    }

    /// <summary>
    /// Only a guild master may dismiss, and only when one member is left. With more than one
    /// member, an error notice with a single confirm button is shown instead.
    /// </summary>
    private void _onDismissGuildBtnClick(GameObject _btn)
    {
        if (false == WCGSingleton<WCGGuildMgr>.instance.HasGuild())
            return;

        if (EWCGGuildPost.MASTER != WCGSingleton<WCGGuildMgr>.instance.guild.guildPost)
            return;

        if (WCGSingleton<WCGGuildMgr>.instance.guild.memberCount > 1)
        {
            WCGPMesMgr.instance.showOneBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*guild_dismiss_err"),
                                            WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*confirm"),
                                            null);
            return;
        }

        // The join cooldown divided by 3600 is the text's format argument, so 86400 becomes 24.
        // The cancel button has no callback, and confirm calls reqDisbandGuild directly.
        WCGPMesMgr.instance.showTwoBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*confirm_master_dismiss_guild",
                                            WCGSingleton<WCGRefCoreMgr>.instance.general.guild_join_cd / 3600),     //  文本
                                        WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*cancel"),  //  第一个按钮文本
                                        null,   //  第一个按钮回调
                                        WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*confirm"), //  第二个按钮文本
                                        WCGSingleton<WCGGuildMgr>.instance.reqDisbandGuild);  //  第二个按钮回调
    }

    private void _onQuitGuildBtnClick(GameObject _btn)
    {
        if (false == WCGSingleton<WCGGuildMgr>.instance.HasGuild())
            return;

        // A master cannot leave and only sees a notice, while a member gets a confirm dialog whose
        // confirm button calls reqLeaveGuild. Any other post does nothing.
        if (EWCGGuildPost.MASTER == WCGSingleton<WCGGuildMgr>.instance.guild.guildPost)
        {
            WCGPMesMgr.instance.showOneBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*guild_master_can_not_leave"),
                                            WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*confirm"),
                                            null);
        }
        else if (EWCGGuildPost.MEMBER == WCGSingleton<WCGGuildMgr>.instance.guild.guildPost)
        {
            WCGPMesMgr.instance.showTwoBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*confirm_member_leave_guild",
                                                WCGSingleton<WCGRefCoreMgr>.instance.general.guild_join_cd / 3600),     //  文本
                                            WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*cancel"),  //  第一个按钮文本
                                            null,   //  第一个按钮回调
                                            WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*confirm"), //  第二个按钮文本
                                            WCGSingleton<WCGGuildMgr>.instance.reqLeaveGuild);  //  第二个按钮回调
        }
    }

    /// <summary>
    /// Requires a viewed player and a local master. Unlike the other confirms, this dialog is
    /// queued through the UI queue manager rather than shown directly.
    /// </summary>
    private void _onSetAsGuildMasterBtnClick(GameObject _btn)
    {
        if (null == _m_iOtherInfo || false == WCGSingleton<WCGGuildMgr>.instance.HasGuild())
            return;
        if (EWCGGuildPost.MASTER != WCGSingleton<WCGGuildMgr>.instance.guild.guildPost)
            return;

        WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIAddQueueWndMes_TwoBtnNode(
            WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*confirm_transform_guild", _m_iOtherInfo.PlayerName),
            WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*cancel"),
            null,
            WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*confirm"),   //  第二个按钮文本
            () =>
            {
                // On confirm, the UID is read from _m_iOtherInfo at that moment and the transfer
                // request is sent before DoUIRollBackByEsc is called.
                WCGSingleton<WCGGuildMgr>.instance.reqTransferGuildMaster(_m_iOtherInfo.UID);
                WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
            }
        ));
    }

    private void _onKickGuildMemberBtnClick(GameObject _btn)
    {
        if (null == _m_iOtherInfo || false == WCGSingleton<WCGGuildMgr>.instance.HasGuild())
            return;
        if (EWCGGuildPost.MASTER != WCGSingleton<WCGGuildMgr>.instance.guild.guildPost)
            return;

        // Uses the same master check as transfer. The confirm callback sends reqKickOutMember for
        // the viewed UID and then calls DoUIRollBackByEsc.
        WCGPMesMgr.instance.showTwoBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*confirm_kick_out_guild", _m_iOtherInfo.PlayerName),  //  文本
                                            WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*cancel"),  //  第一个按钮文本
                                            null,   //  第一个按钮回调
                                            WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*confirm"), //  第二个按钮文本
                                            ()=> 
                                            {
                                                WCGSingleton<WCGGuildMgr>.instance.reqKickOutMember(_m_iOtherInfo.UID);
                                                WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
                                            }   //  第二个按钮回调 
                                            );
    }

    private void _onAddGuildMemberBtnClick(GameObject _btn)
    {
        if (null == _m_iOtherInfo) return;

        // Sends a friend search-and-apply request with the viewed player's UID converted to a
        // string.
        WCGSingleton<WCGFriendMgr>.instance.reqSearchAndApplyForFriend(_m_iOtherInfo.UID.ToString());
    }

    /// <summary>
    /// Shared by all three modes; PlayerBaseInfo's indexer supplies level and best-grade values by
    /// EWCGPlayerParam. The current grade icon takes the whole info, while the best grade takes max
    /// grade, its star value cast to int, and legend score. The weekly bars are filled last.
    /// </summary>
    private void    _setBaseInfo(PlayerBaseInfo _baseInfo)
    {
        GarvaFen.ALUGUICommon.setLabelTxt(wnd.uIdText, _baseInfo.UID);
        GarvaFen.ALUGUICommon.setLabelTxt(wnd.playerNameText, _baseInfo.PlayerName);
        GarvaFen.ALUGUICommon.setLabelTxt(wnd.playerLvText, _baseInfo[EWCGPlayerParam.LEVEL]);

        if (null != _m_wPlayerHead)
        {
            _m_wPlayerHead.setTexture(_baseInfo.CurIcon);
        }
        if (null != _m_wCurGrade)
        {
            _m_wCurGrade.setGrades(_baseInfo);
        }
        if (null != _m_wMaxGrade)
        {
            _m_wMaxGrade.setGrades(_baseInfo[EWCGPlayerParam.MAXGRADES], (int)_baseInfo[EWCGPlayerParam.MAXGRADESSTARHONER], _baseInfo[EWCGPlayerParam.LEGENDSCORE]);
        }

        this._setWeeklyInfo(_baseInfo);
    }

    private void    _setPlayerExp(PlayerBaseInfo _baseInfo, long _exp)
    {
        // The bar's maximum is levle_exp from the row for the player's level. If no row exists,
        // the maximum stays 0 and the bar gets the exp over 0.
        WCGExplevelRefObj curLevelData = WCGSingleton<WCGRefCoreMgr>.instance.expLevelMap.getRef(_baseInfo[EWCGPlayerParam.LEVEL]);
        long maxExp = 0L;
        if (null != curLevelData)
        {
            maxExp = curLevelData.levle_exp;
        }

        if (null != _m_wPlayerExp)
        {
            _m_wPlayerExp.setSlideInfo(_exp, maxExp);
        }
    }

    private void    _setWeeklyInfo(PlayerBaseInfo _baseInfo)
    {
        // All three weekly limits come from one general config row fetched by key 1000L. If that
        // row is missing, the method returns and no weekly bar is updated.
        WCGGeneralRefObj generaRef = WCGSingleton<WCGRefCoreMgr>.instance.generalMap.getRef(1000L);
        if (null == generaRef)
        {
            return;
        }

        // Each bar pairs a weekly counter with its limit. For example, a WEEK_EXP of 300 against a
        // week_exp_upper_limit of 1000 goes to showScale as (300, 1000).
        long upperLimit = generaRef.week_exp_upper_limit;
        long value = _baseInfo[EWCGPlayerParam.WEEK_EXP];
        if (null != _m_wWeeklyExp)
        {
            _m_wWeeklyExp.showScale(value, upperLimit);
        }

        upperLimit = generaRef.week_silver_upper_limit;
        value = _baseInfo[EWCGPlayerParam.WEEK_SILVER];
        if (null != _m_wWeeklySilver)
        {
            _m_wWeeklySilver.showScale(value, upperLimit);
        }

        upperLimit = generaRef.week_guild_exp_upper_limit;
        value = _baseInfo[EWCGPlayerParam.WEEK_GUILD_EXP];
        if (null != _m_wWeeklyGuildExp)
        {
            _m_wWeeklyGuildExp.showScale(value, upperLimit);
        }
    }

    /// <summary>
    /// Covers all six button groups, so each refresh method starts from a fully hidden state.
    /// </summary>
    private void _hideAllOpBtns()
    {
        _setObjsActive(wnd.seeSelfDetails, false);
        _setObjsActive(wnd.seeFriendDetails, false);
        _setObjsActive(wnd.guildMasterSeeMember, false);
        _setObjsActive(wnd.guildMasterSeeSelf, false);
        _setObjsActive(wnd.guildMemberSeeMember, false);
        _setObjsActive(wnd.guildMemberSeeSelf, false);
    }

    private void _setObjsActive(List<GameObject> _goList, bool _isActive)
    {
        // A null group list is skipped.
        if (null == _goList)
            return;
        for (int i = 0; i < _goList.Count; i++)
        {
            GarvaFen.ALUGUICommon.setGameObjEnable(_goList[i], _isActive);
        }
    }
}
