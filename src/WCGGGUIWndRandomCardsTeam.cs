/*
 * Runs the main window of the random-card team selection. On show it subscribes to match and
 * card-selection events and the per-frame `UPDATE` message, then refreshes. The refresh sets root
 * visibility, opens the teammate and card-select sub-windows when needed, restarts the countdown,
 * lists the local player and writes the ready count. `_update` turns the countdown into remaining
 * whole seconds. It opens the countdown overlay at 10, stops at zero and rewrites the time label
 * only when the second changes. On hide it removes every subscription and leaves any entered
 * countdown or dungeon-detail scene. When selection finishes, the root is hidden and the ready
 * window is opened.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;


public class WCGGGUIWndRandomCardsTeam : _AWCGGGUIBasicWnd<WCGGGUIMonoRandomCardsTeam>
{

	/// <summary>
	/// Grid holding only the local player. Teammates are shown by the team-member window.
	/// </summary>
	private WCGGGUIWndTeamMemberGrid _myTeamGrid;
	// cur time
	private long curTime;
	/// <summary>
	/// Last whole-second value seen by `_update`, so the label is touched once per second.
	/// </summary>
	private long lastTime;
	// countdown time
	private long _m_lCountdownTime;

	/// <summary>
	/// While true, `_update` does nothing. It starts true, is cleared by `_refreshWnd` and is set
	/// again when the countdown reaches zero.
	/// </summary>
	private bool isStopTime = true;
	/// <summary>
	/// Starts at -1 so the first label update always differs from it.
	/// </summary>
	private int _m_iShowTimes = -1;
	private static WCGGGUIWndRandomCardsTeam _g_instance = new WCGGGUIWndRandomCardsTeam();
	protected WCGGGUIWndRandomCardsTeam()
		: base(EALUIWndLayer.NORMAL)
	{ }

	public static WCGGGUIWndRandomCardsTeam instance
	{
		get
		{
			if (_g_instance == null)
			{
				_g_instance = new WCGGGUIWndRandomCardsTeam();
			}

			return _g_instance;
		}
	}

	protected override string _monoAssetPath
	{
		get
		{
			return WCGGGUIMonoRandomCardsTeam.assetPath;
		}
	}

	protected override string _monoObjName
	{
		get
		{
			return WCGGGUIMonoRandomCardsTeam.objName;
		}
	}

	protected override ALResourceCore _resourceCore
	{
		get
		{
			return WCGGameResCore.instance;
		}
	}

	protected override void _onShowWnd()
	{
		// Each subscription here has a matching removal in `_onHideWnd`. Showing twice without
		// hiding would add the handlers twice.
		WCGSingleton<WCGMatchMgr>.instance.onMatchPlayerInfoChg += _onMatchPlayerInfoChg;
		WCGSingleton<WCGMatchMgr>.instance.onVoiceChg += _onMatchPlayerInfoChg;

		WCGSingleton<WCGRandomCardsMgr>.instance.onMySelectedCardsChange += _onMySelectedCardsChange;
		WCGSingleton<WCGRandomCardsMgr>.instance.onMySelectStateChange += _onMySelectStateChange;
		WCGSingleton<WCGRandomCardsMgr>.instance.onBaseDataChange += _onBaseDataChange;
		WinMsg.RegisterMsg(WinMsgType.UPDATE, _update);
		_refreshWnd();
	}

	protected override void _onHideWnd()
	{
		WCGSingleton<WCGMatchMgr>.instance.onMatchPlayerInfoChg -= _onMatchPlayerInfoChg;
		WCGSingleton<WCGMatchMgr>.instance.onVoiceChg -= _onMatchPlayerInfoChg;

		WCGSingleton<WCGRandomCardsMgr>.instance.onMySelectedCardsChange -= _onMySelectedCardsChange;
		WCGSingleton<WCGRandomCardsMgr>.instance.onMySelectStateChange -= _onMySelectStateChange;
		WCGSingleton<WCGRandomCardsMgr>.instance.onBaseDataChange -= _onBaseDataChange;
		WinMsg.UnregisterMsg(WinMsgType.UPDATE, _update);
		// Overlays opened during selection are left only if they were actually entered.
		if (_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCountdownTime>.instance.isEntered)
		{
			_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCountdownTime>.instance.quitScene();
		}
		if (_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneDungeonDetail>.instance.isEntered)
		{
			_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneDungeonDetail>.instance.quitScene();
		}
	}

	protected override void _onReset()
	{
		if (_myTeamGrid != null)
		{
			// Reset discards the grid contents but keeps the reference. `_onDiscard` also nulls
			// it.
			_myTeamGrid.discard();
		}
	}

	protected override void _onDiscard()
	{
		if (_myTeamGrid != null)
		{
			_myTeamGrid.discard();
		}

		_myTeamGrid = null;
	}

	protected override void _onWndInitDone()
	{
		if (null == wnd)
		{
			return;
		}

		if (null != wnd.myTeamGrid)
		{
			_myTeamGrid = new WCGGGUIWndTeamMemberGrid(wnd.myTeamGrid);
		}
	}

	private void _refreshWnd()
	{
		if (wnd == null)
		{
			return;
		}
		ALUGUICommon.setGameObjEnable(wnd.goHideRoot, WCGSingleton<WCGRandomCardsMgr>.instance.SelectState != ECardRandSelectStep.FINISHED);

		// The teammate window is needed only when the own camp has more than one player.
		if (WCGSingleton<WCGRandomCardsMgr>.instance.SelectState != ECardRandSelectStep.FINISHED
			&& WCGSingleton<WCGMatchMgr>.instance.selfCamp.playerList.Count > 1)
		{
			WCGGGUIWndRandomCardsTeamMember.instance.showWnd();
		}
		// The card-select window stays up while selection is unfinished, and also after finishing
		// if no race was chosen (`SelectedRace` <= 0).
		if (WCGSingleton<WCGRandomCardsMgr>.instance.SelectState != ECardRandSelectStep.FINISHED
			|| WCGSingleton<WCGRandomCardsMgr>.instance.SelectedRace <= 0)
		{
			WCGGGUIWndRandomCardsSelect.instance.showWnd();
		}

		// Every refresh restarts the countdown from the match manager's current value.
		_m_lCountdownTime = WCGSingleton<WCGMatchMgr>.instance.LeftTime;
		isStopTime = false;
		if (_myTeamGrid != null)
		{
			List<WCGTeamMemberInfo> memberList = new List<WCGTeamMemberInfo>();
			if (WCGSingleton<WCGMatchMgr>.instance.selfCamp.playerList.Count > 0)
			{
				// Entry 0 of the own camp is treated as this client's player, matching
				// `_onMySelectedCardsChange`.
				memberList.Add(WCGSingleton<WCGMatchMgr>.instance.selfCamp.playerList[0]);
			}
			_myTeamGrid.setItemsList(memberList, false);
		}

		// Shows "ready/total" across both camps. For example, 3 ready with 2 players per camp
		// gives "3/4".
		ALUGUICommon.setLabelTxt(wnd.txtState, string.Format("{0}/{1}", WCGSingleton<WCGMatchMgr>.instance.IsReadyNum
			, (WCGSingleton<WCGMatchMgr>.instance.selfCamp.playerList.Count + WCGSingleton<WCGMatchMgr>.instance.enemyCamp.playerList.Count)));
	}

	private void _onMatchPlayerInfoChg(WCGTeamMemberInfo _player)
	{
		if (_player == null)
		{
			return;
		}
		// Any non-null player update recomputes the whole count, not just that player's part.
		ALUGUICommon.setLabelTxt(wnd.txtState, string.Format("{0}/{1}", WCGSingleton<WCGMatchMgr>.instance.IsReadyNum
			, (WCGSingleton<WCGMatchMgr>.instance.selfCamp.playerList.Count + WCGSingleton<WCGMatchMgr>.instance.enemyCamp.playerList.Count)));
	}

	private void _update(object[] _objs)
	{
		if (isStopTime == true)
		{
			return;
		}

		// Example: a countdown of 130 and a real time of 100.7 gives (long)100.7 = 100, so
		// `curTime` is 30.
		curTime = _m_lCountdownTime - (long)Time.realtimeSinceStartup;

		// Exact match on 10 remaining seconds. Every frame within that second passes this test.
		if (curTime == 10)
		{
			_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCountdownTime>.instance.EnterScene(_m_lCountdownTime, 10);
		}

		// At zero or below the timer stops and the label keeps its last positive value.
		if (curTime <= 0)
		{
			isStopTime = true;
			return;
		}
		if (curTime != lastTime)
		{
			lastTime = curTime;
			remainingTimeChg(lastTime);
		}
	}
	/// <summary>
	/// Receives the long seconds as a float and floors it to an int for display.
	/// </summary>
	private void remainingTimeChg(float _lefeTime)
	{
		if (wnd == null)
		{
			return;
		}
		int _showTime = Mathf.FloorToInt(_lefeTime);
		if (_m_iShowTimes == _lefeTime)
		{
			return;
		}
		_m_iShowTimes = _showTime;
		// A non-positive time clears the label.
		if (_lefeTime > 0)
		{
			ALUGUICommon.setLabelTxt(wnd.txtTime, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*left_time_second", _showTime));
		}
		else
		{
			ALUGUICommon.setLabelTxt(wnd.txtTime, string.Empty);
		}
	}

	private void _onMySelectedCardsChange()
	{
		if (_myTeamGrid != null && WCGSingleton<WCGMatchMgr>.instance.selfCamp.playerList.Count > 0)
		{
			// Redraws the local player's lineup from the manager's current cards and heroes, keyed
			// by the UID of own-camp entry 0.
			_myTeamGrid.RefreshItemLineup(WCGSingleton<WCGMatchMgr>.instance.selfCamp.playerList[0].UID
				, WCGSingleton<WCGRandomCardsMgr>.instance.CurSelectedCards, WCGSingleton<WCGRandomCardsMgr>.instance.CurSelectedHeroes);
		}
	}

	private void _onMySelectStateChange(ECardRandSelectStep _state)
	{
		// Only the finished state matters here: the selection root is hidden and the ready window
		// opens.
		if (_state == ECardRandSelectStep.FINISHED)
		{
			ALUGUICommon.setGameObjEnable(wnd.goHideRoot, false);
			WCGGGUIWndRandomCardsTeamReady.instance.showWnd();
		}
	}

	private void _onBaseDataChange()
	{
		// Same visibility rules as `_refreshWnd`, but this also hides the sub-windows when their
		// conditions no longer hold.
		ALUGUICommon.setGameObjEnable(wnd.goHideRoot, WCGSingleton<WCGRandomCardsMgr>.instance.SelectState != ECardRandSelectStep.FINISHED);

		if (WCGSingleton<WCGRandomCardsMgr>.instance.SelectState != ECardRandSelectStep.FINISHED && WCGSingleton<WCGMatchMgr>.instance.selfCamp.playerList.Count > 1)
		{
			// 隊員
			WCGGGUIWndRandomCardsTeamMember.instance.showWnd();
		}
		else
		{
			WCGGGUIWndRandomCardsTeamMember.instance.hideWnd();
		}

		if (WCGSingleton<WCGRandomCardsMgr>.instance.SelectState != ECardRandSelectStep.FINISHED
			|| WCGSingleton<WCGRandomCardsMgr>.instance.SelectedRace <= 0)
		{
			WCGGGUIWndRandomCardsSelect.instance.showWnd();
		}
		else
		{
			WCGGGUIWndRandomCardsSelect.instance.hideWnd();
		}
	}

}
