/*
 * Shows the local player's teammates during random-card selection. On show it subscribes to member
 * card changes and selection-state events, then lists every own-camp player except entry 0. It
 * redraws only the member whose cards changed, and hides its root once this client's selection is
 * finished. The team window opens it only when the own camp has more than one player.
 */
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;


public class WCGGGUIWndRandomCardsTeamMember : _AWCGGGUIBasicWnd<WCGGGUIMonoRandomCardsTeamMember>
{
	private WCGGGUIWndTeamMemberGrid _teamMemberGrid;
	private static WCGGGUIWndRandomCardsTeamMember _g_instance = new WCGGGUIWndRandomCardsTeamMember();
	protected WCGGGUIWndRandomCardsTeamMember()
		: base(EALUIWndLayer.NORMAL)
	{ }

	public static WCGGGUIWndRandomCardsTeamMember instance
	{
		get
		{
			if (_g_instance == null)
			{
				_g_instance = new WCGGGUIWndRandomCardsTeamMember();
			}

			return _g_instance;
		}
	}

	protected override string _monoAssetPath
	{
		get
		{
			return WCGGGUIMonoRandomCardsTeamMember.assetPath;
		}
	}

	protected override string _monoObjName
	{
		get
		{
			return WCGGGUIMonoRandomCardsTeamMember.objName;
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
		// Each subscription here is removed in `_onHideWnd`, so show and hide must stay paired.
		WCGSingleton<WCGMatchMgr>.instance.onMemberCardsChange += _onMemberSelectedCardsChange;
		WCGSingleton<WCGRandomCardsMgr>.instance.onMySelectStateChange += _onMySelectStateChange;
		WCGSingleton<WCGRandomCardsMgr>.instance.onBaseDataChange += _onBaseDataChange;
		_refreshWnd();
	}

	protected override void _onHideWnd()
	{
		WCGSingleton<WCGMatchMgr>.instance.onMemberCardsChange -= _onMemberSelectedCardsChange;
		WCGSingleton<WCGRandomCardsMgr>.instance.onMySelectStateChange -= _onMySelectStateChange;
		WCGSingleton<WCGRandomCardsMgr>.instance.onBaseDataChange -= _onBaseDataChange;
	}

	protected override void _onReset()
	{
		// Reset discards the grid contents but keeps the reference. `_onDiscard` also nulls it.
		if (_teamMemberGrid != null)
		{
			_teamMemberGrid.discard();
		}
	}

	protected override void _onDiscard()
	{
		if (_teamMemberGrid != null)
		{
			_teamMemberGrid.discard();
		}

		_teamMemberGrid = null;
	}

	protected override void _onWndInitDone()
	{
		if (null == wnd)
		{
			return;
		}

		if (null != wnd.teamMemberGrid)
		{
			_teamMemberGrid = new WCGGGUIWndTeamMemberGrid(wnd.teamMemberGrid);
		}
	}

	private void _refreshWnd()
	{
		if (wnd == null)
		{
			return;
		}

		if (_teamMemberGrid != null)
		{
			List<WCGTeamMemberInfo> memberList = new List<WCGTeamMemberInfo>();
			// Starts at 1 to skip entry 0, the local player shown in the team window. A one-player
			// camp gives an empty list.
			for (int i = 1; i < WCGSingleton<WCGMatchMgr>.instance.selfCamp.playerList.Count; i++)
			{
				memberList.Add(WCGSingleton<WCGMatchMgr>.instance.selfCamp.playerList[i]);
			}
			_teamMemberGrid.setItemsList(memberList, false);
		}
		ALUGUICommon.setGameObjEnable(wnd.goHideRoot, WCGSingleton<WCGRandomCardsMgr>.instance.SelectState != ECardRandSelectStep.FINISHED);
	}

	private void _onMemberSelectedCardsChange(long _uid)
	{
		if (_teamMemberGrid != null)
		{
			// Only the member whose cards changed is redrawn. A UID not found in the own camp is
			// ignored.
			WCGTeamMemberInfo _member = WCGSingleton<WCGMatchMgr>.instance.selfCamp.getPlayer(_uid);
			if (_member != null)
			{
				_teamMemberGrid.refreshItem(_uid, _member);
			}
		}
	}

	private void _onMySelectStateChange(ECardRandSelectStep _state)
	{
		// Only the finished state hides the root. Other states leave visibility to
		// `_onBaseDataChange` and `_refreshWnd`.
		if (_state == ECardRandSelectStep.FINISHED)
		{
			ALUGUICommon.setGameObjEnable(wnd.goHideRoot, false);
		}
	}

	private void _onBaseDataChange()
	{
		ALUGUICommon.setGameObjEnable(wnd.goHideRoot, WCGSingleton<WCGRandomCardsMgr>.instance.SelectState != ECardRandSelectStep.FINISHED);
	}
}
