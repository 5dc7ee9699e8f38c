/*
 * Container of random-card items that can be filled either with lineup actors or with race ids.
 * Each fill method clears the existing items, then adds one item per entry and hands it the data.
 * A null list returns before clearing, so the current items stay.
 */
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;

public class  WCGGGUIWndRandomCardsGrid : _AWCGGGUIBasicSubWndContainer<WCGGGUIMonoRandomCardsGridItem,WCGGGUIMonoRandomCardsGrid,WCGGGUIWndRandomCardsGridItem>{

	public WCGGGUIWndRandomCardsGrid(WCGGGUIMonoRandomCardsGrid _containerMono):base(_containerMono){}

	protected override WCGGGUIWndRandomCardsGridItem _createItemWnd(WCGGGUIMonoRandomCardsGridItem _itemMono){
		WCGGGUIWndRandomCardsGridItem _item = new WCGGGUIWndRandomCardsGridItem(_itemMono);
		return _item;
	}

	protected override void _onDiscard (){	}
	protected override void _onHideWnd (){}
	protected override void _onReset (){}
	protected override void _onShowWnd (){}
	protected override void _onWndInitDone (){}

	public void setTeamLineupData(List<WCGTeamMemberLineUpActorInfo> _list, bool _isEquitableArena = false){
		if(_list == null)
			return;
		clearAll();
		for(int i=0;i<_list.Count;i++){
			WCGGGUIWndRandomCardsGridItem _item = addItemWnd();
			// If the container cannot supply an item, filling stops and later entries are skipped.
			if(_item == null)
				return;
			// The list position is passed as the item's index, which the item sends back when
			// clicked.
			_item.setItemInfo(_list[i],i, _isEquitableArena);
		}
	}

	public void setRacesData(List<int> _list){
		if(_list == null)
			return;
		clearAll();
		for(int i=0;i<_list.Count;i++){
			WCGGGUIWndRandomCardsGridItem _item = addItemWnd();
			if(_item == null)
				return;
			_item.setRaceInfo(_list[i]);
		}
	}

}
