/*
 * Shows the guild experience reward. ShowGuildExp writes the added amount, the guild bonus (or a
 * blank label when the bonus is zero) and the weekly cap tip, then shows the window and passes the
 * done callback to the show.
 */
using System;
using GarvaFen;

public class WCGGGUIWndBattleSettlementRewardGuildGroup : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoBattleSettlementGuildGroup>
{
	public WCGGGUIWndBattleSettlementRewardGuildGroup(WCGGGUIMonoBattleSettlementGuildGroup _wnd) : base(_wnd)
	{
	}

	//--------------------------------------原生接口------------------------------------
	protected override void _onShowWnd()
	{
		
	}

	protected override void _onHideWnd()
	{
		
	}

	protected override void _onReset()
	{
		
	}

	protected override void _onDiscard()
	{
		
	}

	protected override void _onWndInitDone()
	{
		if(null == wnd)
		{
			return;
		}

		// The cap tip starts hidden; a missing tip object is then left alone by
		// _RefreshTouchWeekMax.
		ALUGUICommon.setGameObjEnable(wnd.goWeekMaxTouchTip, false);
	}

	public void ShowGuildExp(long _addCount, long _guildPlus, Action _showDone)
	{
		ALUGUICommon.setLabelTxt(wnd.txtCount, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*+Num", _addCount));
		if (_guildPlus != 0)
		{
			ALUGUICommon.setLabelTxt(wnd.txtGuildPlus, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*guild_team_plus", _guildPlus));
		}
		else
		{
			ALUGUICommon.setLabelTxt(wnd.txtGuildPlus, string.Empty);
		}
		_RefreshTouchWeekMax(_addCount);
		base.showWnd(_showDone);
	}

	private void _RefreshTouchWeekMax(long _addCount)
	{
		if(wnd.goWeekMaxTouchTip == null)
		{
			return;
		}

		WCGGeneralRefObj _generalRefObj = WCGSingleton<WCGRefCoreMgr>.instance.generalMap.getRef(1000);
        if (_generalRefObj == null)
        {
            return;
        }

        long _lWeekMax = _generalRefObj.week_guild_exp_upper_limit;
		long _lCurWeekExp = WCGSingleton<WCGPlayerMgr>.instance.playerInfo[EWCGPlayerParam.WEEK_GUILD_EXP];
		// Shown when this week's guild experience plus the new amount reaches the configured
		// weekly cap, for example 480 plus 30 against 500.
		ALUGUICommon.setGameObjEnable(wnd.goWeekMaxTouchTip, _lCurWeekExp + _addCount >= _lWeekMax);
	}
}
