/*
 * Manages the grid of selected team units: each added card becomes a sub-window, and the grid
 * keeps its list and its windows in step. Cards are kept ordered by recommended rank, then by
 * actor id; a new card that must go before existing ones rebuilds every window. The grid also
 * counts normal units per rank 1 to 3, and those counts decide which rank-2 and rank-3 windows are
 * greyed out. Clicks and successful drags report back through onResumeActorSelect, and drops are
 * judged by actorSubWndFunc.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class WCGGGUIWndTeamUnitGrid : GarvaFen._ATALUGUISubWndBasicContainer<WCGGGUIMonoCommonActorItem, WCGGGUIMonoTeamUnitGrid, WCGGGUIWndCommonActorSubWnd> {
	/// <summary>
	/// Mirrors the item windows in display order; _InitNewItem relies on this order when it places
	/// a new card.
	/// </summary>
	private List<WCGGGUIWndCommonActorSubWnd> _m_lItemList;
	private EWCGActorType _m_eActorType;

	/// <summary>
	/// Count of selected NORMAL units with recommend_condition 1, changed by addActor and
	/// removeActor and set to zero by resetArmsLev.
	/// </summary>
	private int _m_haveArmsLev1Num;
	private int _m_haveArmsLev2Num;
	private int _m_haveArmsLev3Num;

	/// <summary>
	/// Called with the actor and its level when a unit window is clicked, or when a drag is
	/// accepted.
	/// </summary>
	public Action<WCGActorRefObj, int> onResumeActorSelect;
	/// <summary>
	/// Decides whether a drop at a screen position is accepted; a true result is handled like a
	/// click.
	/// </summary>
	public Func<WCGGGUIWndCommonActorSubWnd, Vector2, bool> actorSubWndFunc;

	public WCGGGUIWndTeamUnitGrid(WCGGGUIMonoTeamUnitGrid _containerMono, EWCGActorType _actorType, int _max) : base(_containerMono)
	{
		_m_eActorType = _actorType;
		_m_lItemList = new List<WCGGGUIWndCommonActorSubWnd>();
	}

	public EWCGActorType actorType
	{
		get { return _m_eActorType; }
	}

	public List<WCGGGUIWndCommonActorSubWnd> actorList
	{
		get {
			return _m_lItemList;
		}
	}

	protected override WCGGGUIWndCommonActorSubWnd _createItemWnd(WCGGGUIMonoCommonActorItem _itemMono)
	{
		return new WCGGGUIWndCommonActorSubWnd(_itemMono);
	}

	protected override void _onShowWnd()
	{
		
	}

	protected override void _onHideWnd()
	{
		
	}

	/// <summary>
	/// Only the list is cleared here; the rank counters keep their values until resetArmsLev runs.
	/// </summary>
	protected override void _onReset()
	{
		if(null != _m_lItemList) {
			_m_lItemList.Clear();
		}
	}

	protected override void _onDiscard() 
	{
		if(null != _m_lItemList) {
			_m_lItemList.Clear();
		}
		
		_m_lItemList = null;
		actorSubWndFunc = null;
		onResumeActorSelect = null;
	}

	protected override void _onWndInitDone()
	{
		if(null == wnd) {
			return;
		}

		onResumeActorSelect = null;
		actorSubWndFunc = null;

	}

	/// <summary>
	/// Matches by actor id, not by reference, and skips null entries.
	/// </summary>
	public bool isActorSelected(long _actorId)
	{
		foreach(WCGGGUIWndCommonActorSubWnd item in _m_lItemList) {
			if(null == item) {
				continue;
			}

			if(null != item.ActorRef && item.ActorRef.id == _actorId) {
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// Results follow the order of race_actor_list, not the actor map, and are capped at _max. For
	/// example, with list [5, 9, 7], max 2 and no actor 9 in the race, the result is 5 then 7.
	/// </summary>
	public List<WCGActorRefObj> getBuildActors(long _raceId, int _max)
	{
		WCGRaceRefObj raceRef = WCGSingleton<WCGRefCoreMgr>.instance.raceMap.getRef(_raceId);
		List<WCGActorRefObj> refList = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getAllRefList();
		// Only actors of the requested race may match an id from the race list.
		refList.RemoveAll((WCGActorRefObj actor) => actor.raceId != _raceId);

		int count = 0;

		List<WCGActorRefObj> retList = new List<WCGActorRefObj>();
		int i = 0;
		while(i < raceRef.race_actor_list.Count && count < _max) {
			WCGActorRefObj actorRef = refList.Find((WCGActorRefObj actor) => actor.id == raceRef.race_actor_list[i]);
			if(null != actorRef) {
				retList.Add(actorRef);
				count++;
			}
			i++;
		}

		return retList;
	}

	/// <summary>
	/// Same walk as getBuildActors, but over race_def_tower_list.
	/// </summary>
	public List<WCGActorRefObj> getDefenseActors(long _raceId, int _max)
	{
		WCGRaceRefObj raceRef = WCGSingleton<WCGRefCoreMgr>.instance.raceMap.getRef(_raceId);
		List<WCGActorRefObj> refList = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getAllRefList();
		refList.RemoveAll((WCGActorRefObj actor) => actor.raceId != _raceId);

		int count = 0;

		List<WCGActorRefObj> retList = new List<WCGActorRefObj>();
		int i = 0;
		while(i < raceRef.race_def_tower_list.Count && count < _max) {
			WCGActorRefObj actorRef = refList.Find((WCGActorRefObj actor) => actor.id == raceRef.race_def_tower_list[i]);
			if(null != actorRef) {
				retList.Add(actorRef);
				count++;
			}
			i++;
		}

		return retList;
	}

	public void addActor(WCGCardInfo _cardInfo)
	{
		// Only NORMAL actors count toward the rank totals; other types still get a window.
		if(_cardInfo != null && _cardInfo.actorRef != null && _cardInfo.actorRef.actor_type == EWCGActorType.NORMAL) {
			if(_cardInfo.actorRef.recommend_condition == 1) {
				_m_haveArmsLev1Num++;
			} else if(_cardInfo.actorRef.recommend_condition == 2) {
				_m_haveArmsLev2Num++;
			} else if(_cardInfo.actorRef.recommend_condition == 3) {
				_m_haveArmsLev3Num++;
			}
		}

		_InitNewItem(_cardInfo); 

		// The masks are refreshed on every add, so the new window (and every window rebuilt for
		// the new order) is greyed out as its rank's lower ranks ask.
		_refreshTeamUnitMaskTip();
	}

	/// <summary>
	/// Windows whose ActorRef is null are not counted.
	/// </summary>
	public int getSelectCount()
	{
		int nSelectCount = 0;
		foreach(WCGGGUIWndCommonActorSubWnd item in _m_lItemList) {
			if(null == item || item.ActorRef == null) {
				continue;
			}

			nSelectCount++;
		}

		return nSelectCount;
	}

	public void resetArmsLev()
	{
		_m_haveArmsLev1Num = 0;
		_m_haveArmsLev2Num = 0;
		_m_haveArmsLev3Num = 0;
	}

	/// <summary>
	/// An unknown rank falls back to the rank-1 count.
	/// </summary>
	public int getSelectArmsCount(int _armsLev)
	{
		switch(_armsLev)
		{
		case 1:
			return _m_haveArmsLev1Num;
		case 2:
			return _m_haveArmsLev2Num;
		case 3:
			return _m_haveArmsLev3Num;
		default:
			return _m_haveArmsLev1Num;
		}
	}

	public bool removeActor(WCGActorRefObj _actorRef)
    {
		bool bIsRemove = false;
		if(_actorRef == null) {
			return bIsRemove;
		}

		WCGGGUIWndCommonActorSubWnd item = null;
		for(int i = 0; i < _m_lItemList.Count; i++) {
			item = _m_lItemList[i];
			if(null == item) {
				continue;
			}

			// Matching is by reference, unlike isActorSelected.
			if(_actorRef == item.ActorRef) {
				_m_lItemList.RemoveAt(i);
				removeItemWnd(item);
				bIsRemove = true;
			}
		}

		// The counters are lowered only when a window was really removed.
		if(bIsRemove && _actorRef.actor_type == EWCGActorType.NORMAL) {
			if(_actorRef.recommend_condition == 1) {
				_m_haveArmsLev1Num--;
			} else if(_actorRef.recommend_condition == 2) {
				_m_haveArmsLev2Num--;
			} else if(_actorRef.recommend_condition == 3) {
				_m_haveArmsLev3Num--;
			}
		}

		// The masks depend only on the rank-1 and rank-2 counts, so they are refreshed only when
		// one of them is zero.
		if(_m_haveArmsLev1Num == 0 || _m_haveArmsLev2Num == 0) {
			_refreshTeamUnitMaskTip();
		}

		return bIsRemove;
    }

	public void resumeAllSelect()
	{
		// Each window is removed before the list and counters are cleared, so no window is left
		// behind.
		for(int i = _m_lItemList.Count - 1; i >= 0; i--) {
			removeItemWnd(_m_lItemList[i]);
		}

		_m_lItemList.Clear();
		resetArmsLev();
	}

	/// <summary>
	/// Puts the new card in front of the first window whose rank is higher, or whose rank is equal
	/// and whose id is larger. If there is no such window, or the grid is empty, a new window is
	/// appended.
	/// </summary>
	protected void _InitNewItem(WCGCardInfo _cardInfo)
	{
		if(_cardInfo == null)
		{
			return;
		}

		bool bAddSuccess = false;
		List<WCGCardInfo> lItemList = new List<WCGCardInfo>();

		if(_m_lItemList.Count > 0)
		{
			// Assumes _cardInfo.actorRef is set whenever the grid already has items.
			int nArmsLev = _cardInfo.actorRef.recommend_condition;
			long actorId = _cardInfo.actorRef.id;

			WCGGGUIWndCommonActorSubWnd item = null;
			for(int i = 0; i < _m_lItemList.Count; i++)
			{
				item = _m_lItemList[i];
				if(item == null)
				{
					continue;
				}

				if(!bAddSuccess)
				{
					if(nArmsLev == item.ActorRef.recommend_condition)
					{
						if(actorId < item.ActorRef.id)
						{
							bAddSuccess = true;
							lItemList.Add(_cardInfo);
						}
					}
					else if(nArmsLev < item.ActorRef.recommend_condition)
					{
						bAddSuccess = true;
						lItemList.Insert(i, _cardInfo);
					}
				}

				// Every existing card is copied after the possible insertion, so lItemList holds
				// the full new order.
				lItemList.Add(_m_lItemList[i].CardInfo);
			}
		}

		WCGGGUIWndCommonActorSubWnd itemSubWnd = null;
		if(bAddSuccess)
		{
			// When the card is inserted, all windows are torn down and rebuilt in the new order
			// with fresh handlers.
			_m_lItemList.Clear();
			clearAll();

			for(int i = 0; i < lItemList.Count; i++)
			{
				itemSubWnd = addItemWnd();
				itemSubWnd.setCardInfo(lItemList[i]);

				itemSubWnd.ClickDelegate += _onClickActor;
				itemSubWnd.LongPressDelegate += _onLongPressActor;

				itemSubWnd.DragBeginDelegate += _onBeginDrag;
				itemSubWnd.DragingDelegate += _onDraging;
				itemSubWnd.DragEndDelegate += _onEndDrag;

				_m_lItemList.Add(itemSubWnd);
			}
		}
		else
		{
			itemSubWnd = addItemWnd();
			itemSubWnd.setCardInfo(_cardInfo);

			itemSubWnd.ClickDelegate += _onClickActor;
			itemSubWnd.LongPressDelegate += _onLongPressActor;

			itemSubWnd.DragBeginDelegate += _onBeginDrag;
			itemSubWnd.DragingDelegate += _onDraging;
			itemSubWnd.DragEndDelegate += _onEndDrag;

			_m_lItemList.Add(itemSubWnd);
		}
	}

	protected void _onClickActor(WCGGGUIWndCommonActorSubWnd _actorWnd)
	{
		if(_actorWnd == null || _actorWnd.ActorRef == null)
		{
			return;
		}

		if(null != onResumeActorSelect)
		{
			onResumeActorSelect(_actorWnd.ActorRef, _actorWnd.ActorLvlRef.level);
		}
	}

	protected void _onLongPressActor(WCGGGUIWndCommonActorSubWnd _actorWnd)
	{
		if(_actorWnd == null || _actorWnd.ActorRef == null)
		{
			return;
		}

		// The team window stays hidden while the card-info scene is shown, and the quit delegate
		// shows it again.
		WCGGGUIWndTeam.instance.hideWnd();

		_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCardInfo>.instance.enterNewState(new WCGGGUIAddSceneCardInfo.CardInfoState(_actorWnd.CardInfo));
		_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCardInfo>.instance.regQuitDelegate(() => { WCGGGUIWndTeam.instance.showWnd(); });
	}

	private void _onBeginDrag(WCGGGUIWndCommonActorSubWnd _item, GameObject _dragGo, Vector2 _position)
	{

	}

	private void _onDraging(WCGGGUIWndCommonActorSubWnd _item, GameObject _dragGo, Vector2 _position)
	{
		Vector3 targetVec;
		// Maps the screen point onto the plane of the dragged object's RectTransform, using the
		// full canvas camera, so the drag follows the pointer.
		RectTransformUtility.ScreenPointToWorldPointInRectangle(_dragGo.GetComponent<RectTransform>(), _position, WCGSingleton<WCGGame>.instance.mainCamera.fullCanvas.worldCamera, out targetVec);

		_dragGo.transform.position = targetVec;
	}

	private void _onEndDrag(WCGGGUIWndCommonActorSubWnd _item, GameObject _dragGo, Vector2 _position)
	{
		if(_item == null || null == _dragGo) {
			return;
		}

		// An accepted drop runs the click path, and the dragged object is not moved back.
		if(null != actorSubWndFunc) {
			if(actorSubWndFunc(_item, _position)) {
				_onClickActor(_item);
				return;
			} 
		}

		// When no function is set or the drop is rejected, the dragged object returns to its
		// place.
		_item.resetDragGoPos();
	}

	private void _refreshTeamUnitMaskTip()
	{
		if(_m_lItemList == null)
		{
			return;
		}

		// A rank is missing when its count is zero, and a missing lower rank greys out the higher
		// ranks.
		bool bLev1Disable = (_m_haveArmsLev1Num == 0) ? true : false;
		bool bLev2Disable = (_m_haveArmsLev2Num == 0) ? true : false;

		WCGGGUIWndCommonActorSubWnd item = null;
		for(int i = 0; i < _m_lItemList.Count; i++)
		{
			item = _m_lItemList[i];
			if(item == null)
			{
				continue;
			}

			if(item.ActorRef != null && item.ActorRef.actor_type == EWCGActorType.NORMAL)	// 等级检查
			{
				// Rank 2 needs a rank-1 unit. Rank 3 needs both lower ranks, so with lev1 = 1 and
				// lev2 = 0 rank 2 stays enabled while rank 3 is disabled. Rank-1 windows are never
				// changed here.
				if(item.ActorRef.recommend_condition == 2)
				{
					item.setDisable(bLev1Disable);
				}
				else if(item.ActorRef.recommend_condition == 3)
				{
					item.setDisable(bLev1Disable || bLev2Disable);
				}
			}
		}
	}
}
