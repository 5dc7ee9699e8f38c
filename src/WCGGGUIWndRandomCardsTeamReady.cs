/*
 * Shows the ready screen after card selection finishes, with the whole own camp in one grid and
 * the enemy camp in another. Player-info and voice changes rebuild the own grid and update only
 * the matching opponent entry. The ready button sends the match-ready confirmation, but only when
 * this client's selection state is finished.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndRandomCardsTeamReady : _AWCGGGUIBasicWnd<WCGGGUIMonoRandomCardsTeamReady>
{
	private static WCGGGUIWndRandomCardsTeamReady _g_instance = new WCGGGUIWndRandomCardsTeamReady();

	private WCGGGUIWndTeamMemberGrid _m_TeamGrid;
	private WCGGGUIWndOpponentGrid _opponentGrid;

	protected WCGGGUIWndRandomCardsTeamReady()
		: base(EALUIWndLayer.NORMAL)
	{ }

	public static WCGGGUIWndRandomCardsTeamReady instance
	{
		get
		{
			if (_g_instance == null)
			{
				_g_instance = new WCGGGUIWndRandomCardsTeamReady();
			}

			return _g_instance;
		}
	}

	protected override string _monoAssetPath
	{
		get
		{
			return WCGGGUIMonoRandomCardsTeamReady.assetPath;
		}
	}

	protected override string _monoObjName
	{
		get
		{
			return WCGGGUIMonoRandomCardsTeamReady.objName;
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
		// Voice changes go to the same handler as player-info changes. Each subscription is
		// removed in `_onHideWnd`.
		WCGSingleton<WCGMatchMgr>.instance.onMatchPlayerInfoChg += _onMatchPlayerInfoChg;
		WCGSingleton<WCGMatchMgr>.instance.onVoiceChg += _onMatchPlayerInfoChg;
		_refreshWnd();
	}

	protected override void _onHideWnd()
	{
		WCGSingleton<WCGMatchMgr>.instance.onMatchPlayerInfoChg -= _onMatchPlayerInfoChg;
		WCGSingleton<WCGMatchMgr>.instance.onVoiceChg -= _onMatchPlayerInfoChg;
	}

	protected override void _onReset()
	{
		// Reset discards both grids' contents but keeps the references. `_onDiscard` also nulls
		// them.
		if (_opponentGrid != null)
		{
			_opponentGrid.discard();
		}
		if (_m_TeamGrid != null)
		{
			_m_TeamGrid.discard();
		}
	}

	protected override void _onDiscard()
	{
		if (_m_TeamGrid != null)
		{
			_m_TeamGrid.discard();
		}

		_m_TeamGrid = null;

		if (_opponentGrid != null)
		{
			_opponentGrid.discard();
		}

		_opponentGrid = null;
	}

	protected override void _onWndInitDone()
	{
		if (null == wnd)
		{
			return;
		}

		if (null != wnd.opponentGrid)
		{
			_opponentGrid = new WCGGGUIWndOpponentGrid(wnd.opponentGrid);
		}
		if (null != wnd.myTeamMemberGrid)
		{
			_m_TeamGrid = new WCGGGUIWndTeamMemberGrid(wnd.myTeamMemberGrid);
		}

		ALUGUICommon.combineBtnClick(wnd.btnReady, _onClickReadyBtn);
	}

	private void _refreshWnd()
	{
		if (wnd == null)
		{
			return;
		}
		if (_opponentGrid != null)
		{
			// Unlike the selection windows, these grids take whole camps, and the own grid
			// includes the local player.
			_opponentGrid.setItemsList(WCGSingleton<WCGMatchMgr>.instance.enemyCamp.playerList);
		}
		if (_m_TeamGrid != null)
		{
			_m_TeamGrid.setItemsList(WCGSingleton<WCGMatchMgr>.instance.selfCamp.playerList, false);
		}
	}

	private void _onMatchPlayerInfoChg(WCGTeamMemberInfo _player)
	{
		if (_player == null)
		{
			return;
		}
		// The own grid is always rebuilt in full, whichever player changed.
		if (_m_TeamGrid != null && _m_TeamGrid != null)
		{
			_m_TeamGrid.setItemsList(WCGSingleton<WCGMatchMgr>.instance.selfCamp.playerList, false);
		}
		if (_opponentGrid != null)
		{
			WCGGGUIWndOpponentItem item = null;
			// Linear search by UID that stops at the first match. Items without a player are
			// skipped, and an unknown UID changes nothing.
			for (int i = 0; i < _opponentGrid.ItemList.Count; ++i)
			{
				item = _opponentGrid.ItemList[i];
				if (item == null || item.player == null)
				{
					continue;
				}
				if (item.player.UID == _player.UID)
				{
					item.setOpponentItem(_player);
					break;
				}
			}
		}
	}

	private void _onClickReadyBtn(GameObject _go)
	{
		// Clicks before selection is finished are ignored. The request goes out through the
		// logging send helper.
		if (WCGSingleton<WCGRandomCardsMgr>.instance.SelectState == ECardRandSelectStep.FINISHED)
		{
			WCGGSClientListener.sendMsgByLog(WCGGSWriter_002_MatchOp.make_002_006_ReqConfirmMatchReady());
		}
	}
}
