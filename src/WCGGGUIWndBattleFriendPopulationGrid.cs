/*
 * Container that fills itself with one population item per allied team when it is initialised. It
 * walks every team in the local team's camp and skips shared teams, teams without a player, and
 * the current player's own team. For each team left, it adds an item window, shows it and binds it
 * to the team. The created items are tracked in _m_lItemList, which reset and discard empty.
 */
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;

public class  WCGGGUIWndBattleFriendPopulationGrid : _AWCGGGUIBasicSubWndContainer<WCGGGUIMonoBattleFriendPopulationItem,WCGGGUIMonoBattleFriendPopulationGrid,WCGGGUIWndBattleFriendPopulationItem>{

	
	private List<WCGGGUIWndBattleFriendPopulationItem> _m_lItemList;

	public WCGGGUIWndBattleFriendPopulationGrid(WCGGGUIMonoBattleFriendPopulationGrid _containerMono):base(_containerMono){}

	protected override WCGGGUIWndBattleFriendPopulationItem _createItemWnd(WCGGGUIMonoBattleFriendPopulationItem _itemMono){
		return new WCGGGUIWndBattleFriendPopulationItem(_itemMono);
	}

	protected override void _onShowWnd (){	}

	protected override void _onHideWnd (){
	}

	protected override void _onReset (){
		_m_lItemList.Clear();
	}

	protected override void _onDiscard (){
		_m_lItemList.Clear();
	}

	protected override void _onWndInitDone (){
		_m_lItemList = new List<WCGGGUIWndBattleFriendPopulationItem>();
		// Takes the local side from the running battle stage's BattleMgr; if that side is null the
		// grid gets no items and the list stays empty.
		WCGBattleTeam _battleTeamOfSelf = _AWCGGStageBattle.instance.BattleMgr.SelfTeam;
		if(_battleTeamOfSelf == null){
			return;
		}

		for(int i = 0; i < _battleTeamOfSelf.campInfo.teamCount; i++) {
			WCGBattleTeam _team = _battleTeamOfSelf.campInfo.getTeamWithIndex(i);
			if(_team == null || _team.IsShareTeam){
				continue;
			}
			if(_team.Player == null || _team.Player.isCurPlayer){
				continue;
			}
			WCGGGUIWndBattleFriendPopulationItem _populationItem = addItemWnd();
			_populationItem.showWnd();
			_populationItem.setTeam(_team);
			_m_lItemList.Add(_populationItem);
		}
	}
}
