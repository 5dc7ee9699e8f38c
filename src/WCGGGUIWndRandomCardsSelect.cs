/*
 * Shows the random card selection screen, driven by WCGRandomCardsMgr. Before a race is chosen it
 * lists race choices; while cards are being selected it lists the pending actors as line-up items.
 * It subscribes to the manager's pending-cards, select-state and base-data events only while
 * shown. The root object is hidden once selection is finished.
 */
using System.Collections.Generic;
using UnityEngine;
using Common;
using GarvaFen;

//===================================================
public class WCGGGUIWndRandomCardsSelect : _AWCGGGUIBasicWnd<WCGGGUIMonoRandomCardsSelect>
{
	protected WCGGGUIWndRandomCardsSelect()
		: base(EALUIWndLayer.NORMAL)
	{

	}

	public static WCGGGUIWndRandomCardsSelect instance
	{
		get
		{
			if (_g_instance == null)
			{
				_g_instance = new WCGGGUIWndRandomCardsSelect();
			}

			return _g_instance;
		}
	}

	protected override string _monoAssetPath
	{
		get { return WCGGGUIMonoRandomCardsSelect.assetPath; }
	}

	protected override string _monoObjName
	{
		get { return WCGGGUIMonoRandomCardsSelect.objName; }
	}

	protected override ALResourceCore _resourceCore
	{
		get { return WCGGameResCore.instance; }
	}

	//===============================================
	protected override void _onShowWnd()
	{
		WCGSingleton<WCGRandomCardsMgr>.instance.onPendingSelectCardsChange += _onPendingSelectCardsChange;

		WCGSingleton<WCGRandomCardsMgr>.instance.onMySelectStateChange += _onMySelectStateChange;
		WCGSingleton<WCGRandomCardsMgr>.instance.onBaseDataChange += _refreshWnd;

		_refreshWnd();
	}

	protected override void _onHideWnd()
	{
		WCGSingleton<WCGRandomCardsMgr>.instance.onPendingSelectCardsChange -= _onPendingSelectCardsChange;

		WCGSingleton<WCGRandomCardsMgr>.instance.onMySelectStateChange -= _onMySelectStateChange;
		WCGSingleton<WCGRandomCardsMgr>.instance.onBaseDataChange -= _refreshWnd;
	}

	protected override void _onReset()
	{
		// Reset discards the grid's contents but keeps the field, so the same grid is filled again
		// on the next refresh.
		if (_m_selectCardsGrid != null)
		{
			_m_selectCardsGrid.discard();
		}
	}

	protected override void _onDiscard()
	{
		if (_m_selectCardsGrid != null)
		{
			_m_selectCardsGrid.discard();
		}
		_m_selectCardsGrid = null;
	}

	protected override void _onWndInitDone()
	{
		if (null == wnd)
		{
			return;
		}

		if (null != wnd.selectCards)
		{
			_m_selectCardsGrid = new WCGGGUIWndRandomCardsGrid(wnd.selectCards);
		}
	}

	private void _refreshWnd()
	{
		if (wnd == null)
		{
			return;
		}

		// The root stays visible in every state except FINISHED.
		ALUGUICommon.setGameObjEnable(wnd.goHideRoot, WCGSingleton<WCGRandomCardsMgr>.instance.SelectState != ECardRandSelectStep.FINISHED);

		// Race choices are shown only when no race is selected (an id of zero or below) and
		// selection has not started.
		if (WCGSingleton<WCGRandomCardsMgr>.instance.SelectedRace <= 0
			&& WCGSingleton<WCGRandomCardsMgr>.instance.SelectState == ECardRandSelectStep.NONE)
		{
			//没有选择阵营， 显示阵营
			if (_m_selectCardsGrid != null)
			{
				List<int> lstRaceIds = wnd.raceIdList;
				if (lstRaceIds == null)
				{
					lstRaceIds = new List<int>();
				}
				// A missing or empty list from the prefab falls back to three fixed ids; a
				// non-empty prefab list is used as it is.
				if (lstRaceIds.Count == 0)
				{
					lstRaceIds.Add(1000);
					lstRaceIds.Add(2000);
					lstRaceIds.Add(3000);
				}

				_m_selectCardsGrid.setRacesData(lstRaceIds);
			}

			// Returns so that the card branch below is skipped in the race-selection state.
			return;
		}

		//选择阵容, 选择对局中
		if (WCGSingleton<WCGRandomCardsMgr>.instance.SelectState == ECardRandSelectStep.SELECTING_CARD
			&& WCGSingleton<WCGRandomCardsMgr>.instance.PendingSelectItems.Count > 0)
		{
			// Each pending actor is wrapped in a new line-up item. With no pending items, or in
			// another state, the grid keeps what it last showed.
			if (_m_selectCardsGrid != null)
			{
				List<Common_ActorInfo> curItems = WCGSingleton<WCGRandomCardsMgr>.instance.PendingSelectItems;
				List<WCGTeamMemberLineUpActorInfo> showItems = new List<WCGTeamMemberLineUpActorInfo>();

				if (curItems != null)
				{
					for (int i = 0; i < curItems.Count; ++i)
					{
						WCGTeamMemberLineUpActorInfo item = new WCGTeamMemberLineUpActorInfo(curItems[i]);
						showItems.Add(item);
					}
				}

				_m_selectCardsGrid.setTeamLineupData(showItems, false);
			}
		}
	}

	private void _onPendingSelectCardsChange(List<Common_ActorInfo> _pendingSelectItems)
	{
		if (_m_selectCardsGrid != null)
		{
			// Same conversion as in _refreshWnd, except that a null list from the event gives an
			// empty grid instead of leaving the grid unchanged.
			List<WCGTeamMemberLineUpActorInfo> showItems = new List<WCGTeamMemberLineUpActorInfo>();

			if (_pendingSelectItems != null)
			{
				for (int i = 0; i < _pendingSelectItems.Count; ++i)
				{
					WCGTeamMemberLineUpActorInfo item = new WCGTeamMemberLineUpActorInfo(_pendingSelectItems[i]);
					showItems.Add(item);
				}
			}

			_m_selectCardsGrid.setTeamLineupData(showItems, false);
		}
		
	}

	private void _onMySelectStateChange(ECardRandSelectStep _state)
	{
		// Only FINISHED hides the root here; other states are handled by the next _refreshWnd.
		if (_state == ECardRandSelectStep.FINISHED)//选择完成
		{
			ALUGUICommon.setGameObjEnable(wnd.goHideRoot, false);
		}
	}

	//=====================================
	private static WCGGGUIWndRandomCardsSelect _g_instance = new WCGGGUIWndRandomCardsSelect();

	private WCGGGUIWndRandomCardsGrid _m_selectCardsGrid;
}
