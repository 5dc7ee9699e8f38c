/*
 * Drives the window that shows another player's profile: level and experience, current and best
 * grade, common race, total wins, a team lineup per race tab, and guild action buttons chosen by
 * the viewer's post and by whether the player is the viewer. Child widgets are wrapped in
 * _onWndInitDone, reset in _onReset and discarded in _onDiscard. setOtherPlayerDetail stores the
 * player that the tab, button and refresh handlers later read. While shown, the window listens for
 * guild-quit and member-refresh broadcasts, and it unregisters them when hidden. Guild actions ask
 * for confirmation in dialogs before sending requests through the guild manager.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndGuildMemberDetail : _AWCGGGUIBasicWnd<WCGGGUIMonoGuildMemberDetail>
{
	private WCGGGUIWndPlayerIcon _m_wPlayerIcon;

	private WCGGGUIWndGradeIcon _m_wPlayerGrade;

	private WCGGGUIWndGradeIcon _m_wPlayerBestGrade;

	private List<WCGGGUIWndCommonRaceTabItem> _m_lRaceTabList;

	private WCGGGUIWndTeamLineupGrid _m_wTeamLineUpActorGrid;

	private WCGGGUIWndTeamLineupGrid _m_wTeamLineUpHeroGrid;

	/// <summary>
	/// Highlighted race tab; its RaceID selects which lineup is shown.
	/// </summary>
	private WCGGGUIWndCommonRaceTabItem _m_wSelectTab;

	/// <summary>
	/// Player last passed to setOtherPlayerDetail; it may be null, and handlers check it before
	/// use.
	/// </summary>
	private OtherPlayerInfo _m_opiOtherPlayer;

	/// <summary>
	/// Created eagerly; the getter also recreates it if the field is ever null.
	/// </summary>
	private static WCGGGUIWndGuildMemberDetail _g_instance = new WCGGGUIWndGuildMemberDetail();

	public static WCGGGUIWndGuildMemberDetail instance
	{
		get
		{
			if (WCGGGUIWndGuildMemberDetail._g_instance == null)
			{
				WCGGGUIWndGuildMemberDetail._g_instance = new WCGGGUIWndGuildMemberDetail();
			}
			return WCGGGUIWndGuildMemberDetail._g_instance;
		}
	}

	protected override string _monoAssetPath
	{
		get
		{
			return WCGGGUIMonoGuildMemberDetail.assetPath;
		}
	}

	protected override string _monoObjName
	{
		get
		{
			return WCGGGUIMonoGuildMemberDetail.objName;
		}
	}

	protected override ALResourceCore _resourceCore
	{
		get
		{
			return WCGGameResCore.instance;
		}
	}

	public WCGGGUIWndGuildMemberDetail() : base(GarvaFen.EALUIWndLayer.ADDITION)
	{
	}

	protected override void _onShowWnd()
	{
		// These handlers are removed in _onHideWnd using delegates built from the same methods.
		WinMsg.RegisterMsg(WinMsgType.ON_QUIT_GUILD, new BroadcastCallBack(this._onQuitGuild));
		WinMsg.RegisterMsg(WinMsgType.ON_REFRESH_GUILD_MEMBER, new BroadcastCallBack(this._onRefreshGuildMembers));

		// Clearing the selection first lets the same-tab guard in _OnClickSelectTabItem pass, so
		// the first tab is selected again on every show.
		if (this._m_wSelectTab != null)
		{
			this._m_wSelectTab.setSelected(false);
			this._m_wSelectTab = null;
		}
		if (this._m_lRaceTabList != null && this._m_lRaceTabList.Count > 0)
		{
			this._OnClickSelectTabItem(this._m_lRaceTabList[0]);
		}
	}

	protected override void _onHideWnd()
	{
		WinMsg.UnregisterMsg(WinMsgType.ON_QUIT_GUILD, new BroadcastCallBack(this._onQuitGuild));
		WinMsg.UnregisterMsg(WinMsgType.ON_REFRESH_GUILD_MEMBER, new BroadcastCallBack(this._onRefreshGuildMembers));
	}

	/// <summary>
	/// Resets child widgets but keeps them, unlike _onDiscard; the selected tab and the stored
	/// player are left unchanged.
	/// </summary>
	protected override void _onReset()
	{
		if (this._m_wPlayerIcon != null)
		{
			this._m_wPlayerIcon.resetWnd();
		}
		if (this._m_wPlayerGrade != null)
		{
			this._m_wPlayerGrade.resetWnd();
		}
		if (this._m_wPlayerBestGrade != null)
		{
			this._m_wPlayerBestGrade.resetWnd();
		}
		if (this._m_lRaceTabList != null)
		{
			WCGGGUIWndCommonRaceTabItem tabItem = null;
			for (int i = 0; i < this._m_lRaceTabList.Count; i++)
			{
				tabItem = this._m_lRaceTabList[i];
				if (!(tabItem == null))
				{
					tabItem.resetWnd();
				}
			}
		}
		if (this._m_wTeamLineUpActorGrid != null)
		{
			this._m_wTeamLineUpActorGrid.resetWnd();
		}
		if (this._m_wTeamLineUpHeroGrid != null)
		{
			this._m_wTeamLineUpHeroGrid.resetWnd();
		}
	}

	/// <summary>
	/// Discards each child and nulls its field, so the wrappers must be rebuilt by _onWndInitDone
	/// before use; the tab list is emptied and dropped.
	/// </summary>
	protected override void _onDiscard()
	{
		if (this._m_wPlayerIcon != null)
		{
			this._m_wPlayerIcon.discard();
		}
		this._m_wPlayerIcon = null;
		if (this._m_wPlayerGrade != null)
		{
			this._m_wPlayerGrade.discard();
		}
		this._m_wPlayerGrade = null;
		if (this._m_wPlayerBestGrade != null)
		{
			this._m_wPlayerBestGrade.discard();
		}
		this._m_wPlayerBestGrade = null;
		if (this._m_lRaceTabList != null)
		{
			WCGGGUIWndCommonRaceTabItem tabItem = null;
			for (int i = 0; i < this._m_lRaceTabList.Count; i++)
			{
				tabItem = this._m_lRaceTabList[i];
				if (!(tabItem == null))
				{
					tabItem.discard();
				}
			}
			this._m_lRaceTabList.Clear();
			this._m_lRaceTabList = null;
		}
		if (this._m_wTeamLineUpActorGrid != null)
		{
			this._m_wTeamLineUpActorGrid.discard();
		}
		this._m_wTeamLineUpActorGrid = null;
		if (this._m_wTeamLineUpHeroGrid != null)
		{
			this._m_wTeamLineUpHeroGrid.discard();
		}
		this._m_wTeamLineUpHeroGrid = null;
	}

	/// <summary>
	/// Builds wrappers only for the parts present on the loaded mono; a missing part leaves its
	/// field null, and later code checks for that.
	/// </summary>
	protected override void _onWndInitDone()
	{
		if (null == base.wnd)
		{
			return;
		}
		if (base.wnd.monoPlayerIcon != null)
		{
			this._m_wPlayerIcon = new WCGGGUIWndPlayerIcon(base.wnd.monoPlayerIcon);
		}
		if (base.wnd.monoCurrentGrade != null)
		{
			this._m_wPlayerGrade = new WCGGGUIWndGradeIcon(base.wnd.monoCurrentGrade);
		}
		if (base.wnd.monoBestGrade != null)
		{
			this._m_wPlayerBestGrade = new WCGGGUIWndGradeIcon(base.wnd.monoBestGrade);
		}
		// The list is appended to, so it is created here if _onDiscard or first use left it null.
		if (this._m_lRaceTabList == null)
		{
			this._m_lRaceTabList = new List<WCGGGUIWndCommonRaceTabItem>();
		}
		if (base.wnd.raceTabList != null)
		{
			WCGGGUIMonoCommonRaceTabItem monoTabItem = null;
			for (int i = 0; i < base.wnd.raceTabList.Count; i++)
			{
				monoTabItem = base.wnd.raceTabList[i];
				if (!(monoTabItem == null))
				{
					WCGGGUIWndCommonRaceTabItem tabItem = new WCGGGUIWndCommonRaceTabItem(monoTabItem);
					this._m_lRaceTabList.Add(tabItem);
					// Each tab reports its clicks to _OnClickSelectTabItem, which handles
					// selection.
					tabItem.clickDelegate += new Action<WCGGGUIWndCommonRaceTabItem>(this._OnClickSelectTabItem);
				}
			}
		}
		if (base.wnd.monoTeamLineUpActor != null)
		{
			this._m_wTeamLineUpActorGrid = new WCGGGUIWndTeamLineupGrid(base.wnd.monoTeamLineUpActor);
		}
		if (base.wnd.monoTeamLineUpHero != null)
		{
			this._m_wTeamLineUpHeroGrid = new WCGGGUIWndTeamLineupGrid(base.wnd.monoTeamLineUpHero);
		}
		ALUGUICommon.combineBtnClick(base.wnd.btnClose, new Action<GameObject>(this._onClickCloseButton));
		ALUGUICommon.combineBtnClick(base.wnd.btnSetGuildMaster, new Action<GameObject>(this._onSetGuildMasterBtnClick));
		ALUGUICommon.combineBtnClick(base.wnd.btnKickOutGuild, new Action<GameObject>(this._onKickOutGuildBtnClick));
		ALUGUICommon.combineBtnClick(base.wnd.btnLeaveGuild, new Action<GameObject>(this._onLeaveGuildBtnClick));
		ALUGUICommon.combineBtnClick(base.wnd.btnDismiss, new Action<GameObject>(this._onDismissBtnClick));
	}

	/// <summary>
	/// Stores the player even when null, which clears it for the handlers, then fills the icon,
	/// grades, experience, race, wins, the selected tab's lineup and the guild buttons.
	/// </summary>
	public void setOtherPlayerDetail(OtherPlayerInfo _player)
	{
		this._m_opiOtherPlayer = _player;
		if (_player == null)
		{
			return;
		}
		if (this._m_wPlayerIcon != null)
		{
			this._m_wPlayerIcon.setPlayerIcon(_player.CurIcon, _player.PlayerName, _player.UID.ToString());
		}
		if (this._m_wPlayerGrade != null)
		{
			this._m_wPlayerGrade.setGrades(_player[EWCGPlayerParam.GRADES], (int)_player[EWCGPlayerParam.STARHONER], _player[EWCGPlayerParam.LEGENDSCORE]);
		}
		if (this._m_wPlayerBestGrade != null)
		{
			this._m_wPlayerBestGrade.setGrades(_player[EWCGPlayerParam.MAXGRADES], (int)_player[EWCGPlayerParam.MAXGRADESSTARHONER], _player[EWCGPlayerParam.LEGENDSCORE]);
		}
		// Stays 0 when the level has no row in the experience table; the text and slider then show
		// the max-experience state.
		long levelExp = 0L;
		WCGExplevelRefObj currentExpLevel = WCGSingleton<WCGRefCoreMgr>.instance.expLevelMap.getRef(_player[EWCGPlayerParam.LEVEL]);
		if (currentExpLevel != null)
		{
			levelExp = currentExpLevel.levle_exp;
		}
		// With at least 1 experience needed, the text reads current/needed, e.g. 150/600;
		// otherwise it shows the translated max-experience text.
		ALUGUICommon.setLabelTxt(base.wnd.txtPlayerExp, (levelExp >= 1L) ? string.Format("{0}/{1}", _player.getResourceValue(EWCGCurrency.P_EXP), levelExp) : WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*exp_max"));
		ALUGUICommon.setLabelTxt(base.wnd.txtPlayerLevel, _player[EWCGPlayerParam.LEVEL]);
		// Fill is experience over needed, clamped to 0..1: 150 of 600 gives 0.25, and 900 of 600
		// gives 1. With nothing needed, the bar is full.
		if (levelExp > 0L)
		{
			ALUGUICommon.setSliderScale(base.wnd.sldPlayerExp, Mathf.Clamp01((float)_player.getResourceValue(EWCGCurrency.P_EXP) * 1f / (float)levelExp));
		}
		else
		{
			ALUGUICommon.setSliderScale(base.wnd.sldPlayerExp, 1f);
		}
		// The race name is shown only when the latest selected race id has a row in the race
		// table; otherwise the label is emptied.
		if (WCGSingleton<WCGRefCoreMgr>.instance.raceMap.getRef(_player[EWCGPlayerParam.LATEST_SELECTED_RACE]) != null)
		{
			ALUGUICommon.setLabelTxt(base.wnd.txtCommonUseRace, WCGSingleton<WCGTextTranslate>.instance.getLanguage(WCGSingleton<WCGRefCoreMgr>.instance.raceMap.getRef(_player[EWCGPlayerParam.LATEST_SELECTED_RACE]).race_name));
		}
		else
		{
			ALUGUICommon.setLabelTxt(base.wnd.txtCommonUseRace, string.Empty);
		}
		ALUGUICommon.setLabelTxt(base.wnd.txtTotalWin, _player[EWCGPlayerParam.TOTALVICTORY]);
		// With no tab selected, the lineup grids are left as they are until a tab is chosen.
		if (this._m_wSelectTab != null)
		{
			this._showTeamInfo(_player.getLineUpInfo(this._m_wSelectTab.RaceID));
		}
		this._showGuildOperationButtons(this._m_opiOtherPlayer.UID);
	}

	/// <summary>
	/// A null lineup clears both grids; otherwise each built grid gets its actor or hero list from
	/// the lineup.
	/// </summary>
	private void _showTeamInfo(WCGTeamMemberLineUpInfo _lineUpInfo)
	{
		if (_lineUpInfo == null)
		{
			this._m_wTeamLineUpActorGrid.clearAll();
			this._m_wTeamLineUpHeroGrid.clearAll();
			return;
		}
		if (this._m_wTeamLineUpActorGrid != null)
		{
			this._m_wTeamLineUpActorGrid.setTeamLineupData(_lineUpInfo.ActorList);
		}
		if (this._m_wTeamLineUpHeroGrid != null)
		{
			this._m_wTeamLineUpHeroGrid.setTeamLineupData(_lineUpInfo.HeroList);
		}
	}

	/// <summary>
	/// For a MASTER or MEMBER post, exactly one of the four groups is enabled, chosen by post and
	/// by whether the shown player is the viewer; any other post hides all four.
	/// </summary>
	private void _showGuildOperationButtons(long _uId)
	{
		bool isSelf = WCGSingleton<WCGPlayerMgr>.instance.isPlayerSelf(_uId);
		EWCGGuildPost guildPost = WCGSingleton<WCGGuildMgr>.instance.guild.guildPost;
		this._showGameObjectList(base.wnd.masterSeeSelf, guildPost == EWCGGuildPost.MASTER && isSelf);
		this._showGameObjectList(base.wnd.masterSeeOther, guildPost == EWCGGuildPost.MASTER && !isSelf);
		this._showGameObjectList(base.wnd.memberSeeSelf, guildPost == EWCGGuildPost.MEMBER && isSelf);
		this._showGameObjectList(base.wnd.memberSeeOther, guildPost == EWCGGuildPost.MEMBER && !isSelf);
	}

	/// <summary>
	/// Enables or disables each non-null object; a null list does nothing.
	/// </summary>
	private void _showGameObjectList(List<GameObject> _goList, bool _show)
	{
		if (_goList == null)
		{
			return;
		}
		GameObject gameObject;
		for (int i = 0; i < _goList.Count; i++)
		{
			gameObject = _goList[i];
			if (!(gameObject == null))
			{
				ALUGUICommon.setGameObjEnable(gameObject, _show);
			}
		}
	}

	/// <summary>
	/// Rolls back only while the scene is entered; otherwise the click does nothing.
	/// </summary>
	private void _onClickCloseButton(GameObject _go)
	{
		if (_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneGuildMemberDetail>.instance.isEntered)
		{
			WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
		}
	}

	/// <summary>
	/// Needs a stored player and a current guild. Confirming sends the master transfer for that
	/// player and then rolls back the UI.
	/// </summary>
	private void _onSetGuildMasterBtnClick(GameObject _go)
	{
		if (this._m_opiOtherPlayer == null || !WCGSingleton<WCGGuildMgr>.instance.HasGuild())
		{
			return;
		}
		WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIAddQueueWndMes_TwoBtnNode(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*confirm_transform_guild", new object[]
		{
			this._m_opiOtherPlayer.PlayerName
		}), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*cancel"), null, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*confirm"), delegate
		{
			WCGSingleton<WCGGuildMgr>.instance.reqTransferGuildMaster(this._m_opiOtherPlayer.UID);
			WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
		}));
	}

	private void _onKickOutGuildBtnClick(GameObject _go)
	{
		if (this._m_opiOtherPlayer == null || !WCGSingleton<WCGGuildMgr>.instance.HasGuild())
		{
			return;
		}
		// This dialog is shown through WCGPMesMgr rather than added to the UI queue like the other
		// actions.
		WCGPMesMgr.instance.showTwoBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*confirm_kick_out_guild", new object[]
		{
			this._m_opiOtherPlayer.PlayerName
		}), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*cancel"), null, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*confirm"), delegate
		{
			// The UID is read when confirm is pressed, so it targets whichever player is stored at
			// that moment.
			WCGSingleton<WCGGuildMgr>.instance.reqKickOutMember(this._m_opiOtherPlayer.UID);
			WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
		});
	}

	private void _onLeaveGuildBtnClick(GameObject _go)
	{
		if (!WCGSingleton<WCGGuildMgr>.instance.HasGuild())
		{
			return;
		}
		// A master cannot leave; a one-button notice is queued instead.
		if (WCGSingleton<WCGGuildMgr>.instance.guild.guildPost == EWCGGuildPost.MASTER)
		{
			WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIAddQueueWndMes_OneBtnNode(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*guild_master_can_not_leave"), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*confirm"), null));
			return;
		}
		// Confirm calls reqLeaveGuild directly; unlike transfer and kick, no rollback follows.
		WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIAddQueueWndMes_TwoBtnNode(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*confirm_member_leave_guild", new object[]
		{
			WCGSingleton<WCGRefCoreMgr>.instance.general.guild_join_cd / 3600
		}), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*cancel"), null, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*confirm"), new Action(WCGSingleton<WCGGuildMgr>.instance.reqLeaveGuild)));
	}

	private void _onDismissBtnClick(GameObject _go)
	{
		if (!WCGSingleton<WCGGuildMgr>.instance.HasGuild())
		{
			return;
		}
		// A non-master returns silently. A master is refused with an error while more than one
		// member remains, so disbanding works only when the master is alone.
		if (WCGSingleton<WCGGuildMgr>.instance.guild.guildPost != EWCGGuildPost.MASTER)
		{
			return;
		}
		if (WCGSingleton<WCGGuildMgr>.instance.guild.memberCount > 1)
		{
			WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIAddQueueWndMes_OneBtnNode(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*guild_dismiss_err"), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*confirm"), null));
			return;
		}
		WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIAddQueueWndMes_TwoBtnNode(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*confirm_master_dismiss_guild", new object[]
		{
			WCGSingleton<WCGRefCoreMgr>.instance.general.guild_join_cd / 3600
		}), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*cancel"), null, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*confirm"), new Action(WCGSingleton<WCGGuildMgr>.instance.reqDisbandGuild)));
	}

	/// <summary>
	/// Ignores null and a click on the already selected tab. Otherwise it moves the highlight and,
	/// if a player is stored, shows that player's lineup for the tab's race.
	/// </summary>
	private void _OnClickSelectTabItem(WCGGGUIWndCommonRaceTabItem _tabItem)
	{
		if (_tabItem == null)
		{
			return;
		}
		if (this._m_wSelectTab == _tabItem)
		{
			return;
		}
		if (this._m_wSelectTab != null)
		{
			this._m_wSelectTab.setSelected(false);
		}
		this._m_wSelectTab = _tabItem;
		if (this._m_wSelectTab != null)
		{
			this._m_wSelectTab.setSelected(true);
			if (this._m_opiOtherPlayer != null)
			{
				this._showTeamInfo(this._m_opiOtherPlayer.getLineUpInfo(this._m_wSelectTab.RaceID));
			}
		}
	}

	/// <summary>
	/// Any guild-quit broadcast closes this window by rolling back, but only while the scene is
	/// entered.
	/// </summary>
	private void _onQuitGuild(params object[] _objs)
	{
		if (_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneGuildMemberDetail>.instance.isEntered)
		{
			WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
		}
	}

	/// <summary>
	/// Expects the first broadcast argument to be a List&lt;WCGGuildMemberInfo&gt;. The buttons are
	/// refreshed for each entry whose uId matches the shown player, so a member missing from the
	/// list causes no update.
	/// </summary>
	private void _onRefreshGuildMembers(params object[] _objs)
	{
		if (this._m_opiOtherPlayer == null)
		{
			return;
		}
		List<WCGGuildMemberInfo> memberList = (List<WCGGuildMemberInfo>)_objs[0];
		if (memberList == null)
		{
			return;
		}
		WCGGuildMemberInfo memberInfo = null;
		for (int i = 0; i < memberList.Count; i++)
		{
			memberInfo = memberList[i];
			if (!(memberInfo == null))
			{
				if (this._m_opiOtherPlayer.UID == memberInfo.uId)
				{
					this._showGuildOperationButtons(this._m_opiOtherPlayer.UID);
				}
			}
		}
	}
}
