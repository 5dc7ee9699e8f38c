/*
 * Drives one guild row. On init it wraps the guild icon texture and the national icon sprite, and
 * binds both the apply and join buttons to a single click handler. setGuildInfo stores the guild
 * and fills the labels, icons and button visibility. The click handler then reads the stored guild
 * to check grade and cooldown before sending a join request. Reset releases the icon textures but
 * keeps the wrappers, while discard destroys the wrappers.
 */
using UnityEngine;
using GarvaFen;
using LitJson;

public class WCGGGUIWndGuildItem : _AWCGGGUIBasicGridItemWnd<WCGGGUIMonoGuildItem>
{
	public WCGGGUIWndGuildItem(WCGGGUIMonoGuildItem _wnd)
		: base(_wnd)
	{

	}

	protected override void _onShowWnd()
	{
		if (_m_wGuildIconWnd != null)
		{
			_m_wGuildIconWnd.showWnd();
		}

		if (_m_wNationalIconWnd != null)
		{
			_m_wNationalIconWnd.showWnd();
		}
	}

	protected override void _onHideWnd()
	{

	}

	protected override void _onReset()
	{
		if (_m_wGuildIconWnd != null)
		{
			_m_wGuildIconWnd.discardTexture();
		}

		if (_m_wNationalIconWnd != null)
		{
			_m_wNationalIconWnd.discardTexture();
		}
	}

	protected override void _onDiscard()
	{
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
	}

	protected override void _onWndInitDone()
	{
		if (null == wnd)
		{
			return;
		}

		if (wnd.icon != null)
		{
			_m_wGuildIconWnd = new WCGGuiWndTexture(wnd.icon);
		}

		if (wnd.nationalIcon != null)
		{
			_m_wNationalIconWnd = new WCGGuiWndSprite(wnd.nationalIcon);
		}

		// Apply and join share one handler; which of the two the player sees is decided in
		// setGuildInfo from the guild's review type.
		ALUGUICommon.combineBtnClick(wnd.btnApp, _onClickJoinButton);
		ALUGUICommon.combineBtnClick(wnd.btnJoin, _onClickJoinButton);
	}

	public void setGuildInfo(WCGCommonGuildInfo _guild)
	{
		// A null guild leaves the row and the stored guild as they were from the previous fill.
		if (_guild == null)
		{
			return;
		}

		_m_cgiGuild = _guild;

		ALUGUICommon.setLabelTxt(wnd.txtName, _guild.name);
		ALUGUICommon.setLabelTxt(wnd.txtGuildId, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*GuildId", _guild.Id));
		ALUGUICommon.setLabelTxt(wnd.txtGuildLv, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*Level", _guild.level));
		ALUGUICommon.setLabelTxt(wnd.txtManifesto, _guild.manifesto);
		ALUGUICommon.setLabelTxt(wnd.txtCondition, _guild.joinGradeDesc);
		ALUGUICommon.setLabelTxt(wnd.txtMemCount, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*guild_member_count", _guild.memberCount, _guild.maxCount));


		if (_m_wGuildIconWnd != null)
		{
			_m_wGuildIconWnd.setTexture(_guild.icon);
		}

		if (_m_wNationalIconWnd != null)
		{
			_m_wNationalIconWnd.setTexture(_guild.nationalIcon);
		}

		// One of the apply and join buttons is shown when the review type is REVIEW or NONE; for
		// any other value both stay hidden.
		ALUGUICommon.setGameObjEnable(wnd.btnApp, _guild.reviewType == EWCGGuildJoinLimit.REVIEW);
		ALUGUICommon.setGameObjEnable(wnd.btnJoin, _guild.reviewType == EWCGGuildJoinLimit.NONE);
		ALUGUICommon.setGameObjEnable(wnd.goAppDone, WCGSingleton<WCGGuildMgr>.instance.isAlreadyApplyGuild(_guild.Id));
	}

	private void _onClickJoinButton(GameObject _go)
	{
		if (_m_cgiGuild == null || _m_cgiGuild.joinConditionGrade == null)
		{
			return;
		}

		// The player's grade, cast to int, must be at least the guild's required grade id;
		// otherwise a tip is shown and no request is sent.
		if ((int)WCGSingleton<WCGPlayerMgr>.instance.playerInfo[EWCGPlayerParam.GRADES] < _m_cgiGuild.joinConditionGrade.id)
		{
			WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*guild_join_grade_err"));
			return;
		}

		if (!WCGSingleton<WCGPlayerMgr>.instance.playerInfo.isJoinGuildCDDone())
		{
			WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*guild_op_error_1810"));
			return;
		}

		WCGSingleton<WCGGuildMgr>.instance.reqJoinGuild(_m_cgiGuild.Id);
	}

	private WCGGuiWndTexture _m_wGuildIconWnd = null;
	private WCGGuiWndSprite _m_wNationalIconWnd = null;

	private WCGCommonGuildInfo _m_cgiGuild = null;
}
