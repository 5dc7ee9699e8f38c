/*
 * Shows the match confirmation screen, with the own camp's players on the left grid, opponents on
 * the right, a ready counter and a countdown. While visible it listens to WCGMatchMgr for player
 * info and lineup changes and to per-frame UPDATE messages. It unhooks all three on hide and also
 * leaves the countdown addition scene if that scene was entered. _refreshWnd runs on show,
 * reloading both grids and restarting the countdown. The ready button sends its request only for a
 * legal lineup, and the change button lets the player edit the lineup while the server is told
 * editing is in progress.
 */
using GarvaFen;
using UnityEngine;
using System;

public class WCGGGUIWndMatchToBeConfirmed : _ATALBasicUIWnd<WCGGGUIMonoMatchToBeConfirmed>
{
	private WCGGGUIWndTeamMemberGrid _m_wLeftSubWnd;

	private WCGGGUIWndOpponentGrid _m_wRightSubWnd;

	private long _m_lCountdownTime;

	/// <summary>
	/// Incremented on every refresh, reset and discard, and exposed read-only through opSerialize.
	/// </summary>
	private int _m_iOpSerialize = 1;

	private int _m_iShowTimes = -1;

	private long curTime;

	private long lastTime;

	/// <summary>
	/// Starts true so _update does nothing until _refreshWnd clears it; set again once the
	/// countdown reaches zero.
	/// </summary>
	private bool isStopTime = true;

	public int opSerialize
	{
		get
		{
			return _m_iOpSerialize;
		}
	}

	private static WCGGGUIWndMatchToBeConfirmed _g_instance = new WCGGGUIWndMatchToBeConfirmed();

	protected override string _monoAssetPath
	{
		get
		{
			return WCGGGUIMonoMatchToBeConfirmed.assetPath;
		}
	}

	protected override string _monoObjName
	{
		get
		{
			return WCGGGUIMonoMatchToBeConfirmed.objName;
		}
	}

	protected override ALResourceCore _resourceCore
	{
		get
		{
			return WCGGameResCore.instance;
		}
	}

	public static WCGGGUIWndMatchToBeConfirmed instance
	{
		get
		{
			if (_g_instance == null)
			{
				_g_instance = new WCGGGUIWndMatchToBeConfirmed();
			}
			return _g_instance;
		}
	}

	protected WCGGGUIWndMatchToBeConfirmed()
		: base(EALUIWndLayer.NORMAL)
	{
	}

	protected override void _onShowWnd()
	{
		WCGSingleton<WCGMatchMgr>.instance.onMatchPlayerInfoChg += _onMatchPlayerInfoChg;
		WCGSingleton<WCGMatchMgr>.instance.onLineupChg += chgLineUpShow;
		WinMsg.RegisterMsg(WinMsgType.UPDATE, _update);
		_refreshWnd();
	}

	protected override void _onHideWnd()
	{
		WCGSingleton<WCGMatchMgr>.instance.onMatchPlayerInfoChg -= _onMatchPlayerInfoChg;
		WCGSingleton<WCGMatchMgr>.instance.onLineupChg -= chgLineUpShow;
		WinMsg.UnregisterMsg(WinMsgType.UPDATE, _update);
		if (_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCountdownTime>.instance.isEntered)
		{
			_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCountdownTime>.instance.quitScene();
		}
	}

	protected override void _onReset()
	{
		_m_iOpSerialize++;
		if (_m_wLeftSubWnd != null)
		{
			// Sub windows are discarded on reset and their fields cleared, so later calls skip
			// them.
			_m_wLeftSubWnd.discard();
		}
		_m_wLeftSubWnd = null;
		if (_m_wRightSubWnd != null)
		{
			_m_wRightSubWnd.discard();
		}
		_m_wRightSubWnd = null;
	}

	protected override void _onDiscard()
	{
		_m_iOpSerialize++;
		if (_m_wLeftSubWnd != null)
		{
			_m_wLeftSubWnd.discard();
		}
		_m_wLeftSubWnd = null;
		if (_m_wRightSubWnd != null)
		{
			_m_wRightSubWnd.discard();
		}
		_m_wRightSubWnd = null;
	}

	protected override void _onWndInitDone()
	{
		if (!(null == wnd))
		{
			if (null != wnd.teamMemberGrid)
			{
				_m_wLeftSubWnd = new WCGGGUIWndTeamMemberGrid(wnd.teamMemberGrid);
			}
			if (null != wnd.opponentGrid)
			{
				_m_wRightSubWnd = new WCGGGUIWndOpponentGrid(wnd.opponentGrid);
			}
			ALUGUICommon.combineBtnClick(wnd.btnReady, _onClickReadyBtn);
			ALUGUICommon.combineBtnClick(wnd.changeBtn, _onClickChange);
		}
	}

	private void _onClickChange(GameObject _go)
	{
		// Tells the server editing started, then opens the team scene. The first delegate leaves
		// the lineup info scene and re-enters the match confirmed scene if needed. The second,
		// given the edited lineup, reports that editing ended and sends the lineup change request.
		WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_002_MatchOp.make_002_050_NotifyEditStateChangedOnConfirming(_isEditing: true));
		_ATWCGBasicUIScene<WCGGUISceneTeam>.instance.EnterScene(WCGSingleton<WCGRefCoreMgr>.instance.dungeonMap.getRef(1L), delegate
		{
			if (_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLineupInfo>.instance.isEntered)
			{
				_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLineupInfo>.instance.quitScene();
			}
			if (!_ATWCGBasicUIScene<WCGGUISceneMatchConfirmed>.instance.isEntered)
			{
				_ATWCGBasicUIScene<WCGGUISceneMatchConfirmed>.instance.enterScene();
			}
		}, delegate(WCGBattleTeamInfo _lineupInfo)
		{
			WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_002_MatchOp.make_002_050_NotifyEditStateChangedOnConfirming(_isEditing: false));
			WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_002_MatchOp.make_002_021_ReqChangeLineupOnConfirming(_lineupInfo.toData()));
		});
		_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLineupInfo>.instance.EnterSceneForMatchReady();
	}

	private void _refreshWnd()
	{
		if (!(wnd == null))
		{
			_m_iOpSerialize++;
			_m_lCountdownTime = WCGSingleton<WCGMatchMgr>.instance.LeftTime;
			isStopTime = false;
			if (_m_wLeftSubWnd != null)
			{
				_m_wLeftSubWnd.setItemsList(WCGSingleton<WCGMatchMgr>.instance.selfCamp.playerList);
			}
			if (_m_wRightSubWnd != null)
			{
				_m_wRightSubWnd.setItemsList(WCGSingleton<WCGMatchMgr>.instance.enemyCamp.playerList);
			}
			ALUGUICommon.setGameObjEnable(wnd.btnReady, !WCGSingleton<WCGMatchMgr>.instance.IsSelfReady);
			// Shows the ready count over both camps' total players; 3 ready with 2 and 2 players
			// gives "3/4".
			ALUGUICommon.setLabelTxt(wnd.txtState, string.Format("{0}/{1}", WCGSingleton<WCGMatchMgr>.instance.IsReadyNum, WCGSingleton<WCGMatchMgr>.instance.selfCamp.playerList.Count + WCGSingleton<WCGMatchMgr>.instance.enemyCamp.playerList.Count));
		}
	}

	private void _onClickReadyBtn(GameObject _go)
	{
		// An illegal lineup only shows the left grid's lineup error; no ready request is sent.
		if (!WCGSingleton<WCGMatchMgr>.instance.IsLineUpInfoLegal())
		{
			_m_wLeftSubWnd.showLineUpError();
		}
		else
		{
			WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_002_MatchOp.make_002_006_ReqConfirmMatchReady());
		}
	}

	public void remainingTimeChg(float _lefeTime)
	{
		if (!(wnd == null))
		{
			// Text is written only when _lefeTime differs from the last stored whole seconds. A
			// positive time shows the floored seconds in the translated left-time text, and
			// anything else clears the label.
			int showSeconds = Mathf.FloorToInt(_lefeTime);
			if (_m_iShowTimes != _lefeTime)
			{
				_m_iShowTimes = showSeconds;
				if (_lefeTime > 0f)
				{
					ALUGUICommon.setLabelTxt(wnd.txtTime, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*left_time_second", showSeconds));
				}
				else
				{
					ALUGUICommon.setLabelTxt(wnd.txtTime, string.Empty);
				}
			}
		}
	}

	private void _onMatchPlayerInfoChg(WCGTeamMemberInfo _player)
	{
		if (_player != null)
		{
			WCGGGUIWndOpponentItem opponentItem = null;
			// The own camp grid is rebuilt from the whole list, while on the opponent side only
			// the item whose player UID matches is updated.
			if (_m_wLeftSubWnd != null && _m_wLeftSubWnd != null)
			{
				_m_wLeftSubWnd.setItemsList(WCGSingleton<WCGMatchMgr>.instance.selfCamp.playerList);
			}
			if (_m_wRightSubWnd != null)
			{
				for (int i = 0; i < _m_wRightSubWnd.ItemList.Count; i++)
				{
					opponentItem = _m_wRightSubWnd.ItemList[i];
					if (opponentItem != null && !(opponentItem.player == null) && opponentItem.player.UID == _player.UID)
					{
						opponentItem.setOpponentItem(_player);
						break;
					}
				}
			}
			ALUGUICommon.setGameObjEnable(wnd.btnReady, !WCGSingleton<WCGMatchMgr>.instance.IsSelfReady);
			ALUGUICommon.setLabelTxt(wnd.txtState, string.Format("{0}/{1}", WCGSingleton<WCGMatchMgr>.instance.IsReadyNum, WCGSingleton<WCGMatchMgr>.instance.selfCamp.playerList.Count + WCGSingleton<WCGMatchMgr>.instance.enemyCamp.playerList.Count));
		}
	}

	private void _update(params object[] _objs)
	{
		if (!isStopTime)
		{
			// Treats the stored value as an end point on the Time.realtimeSinceStartup clock in
			// whole seconds: an end of 130 at 120.7 seconds gives 130 - 120 = 10, which also
			// enters the countdown addition scene.
			curTime = _m_lCountdownTime - (long)Time.realtimeSinceStartup;
			if (curTime == 10)
			{
				_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCountdownTime>.instance.EnterScene(_m_lCountdownTime, 10);
			}
			if (curTime <= 0)
			{
				isStopTime = true;
			}
			else if (curTime != lastTime)
			{
				lastTime = curTime;
				instance.remainingTimeChg(lastTime);
			}
		}
	}

	public void chgLineUpShow(WCGTeamMemberInfo _teamMemberInfo)
	{
		if (_m_wLeftSubWnd != null && _teamMemberInfo != null)
		{
			// Forwards only the member's UID and edit flag to the left grid.
			_m_wLeftSubWnd.chgLineUpShow(_teamMemberInfo.UID, _teamMemberInfo.IsEditorLineupInfo);
		}
	}
}
