/*
 * Singleton holding the client state of the random card-pick flow: the chosen race, the pending
 * choices, the cards and heroes already picked, and the current ECardRandSelectStep. The Send
 * methods only issue requests. Server replies come back through SetBaseData,
 * SetPendingSelectItems, SetState and AddMyCard, and each of these updates state and raises its
 * Action if one is set. Clear resets everything for a new round.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Common;

public class WCGRandomCardsMgr : WCGSingleton<WCGRandomCardsMgr>
{
	private long _mySelectedRace = 0L;

	private List<Common_ActorInfo> _myPendingSelectItems = new List<Common_ActorInfo>();

	/// <summary>
	/// Initial step before any server data arrives; Clear sets SELECTING_RACE instead.
	/// </summary>
	private ECardRandSelectStep _mySelectState = ECardRandSelectStep.SELECTING_CARD;

	private List<Common_ActorInfo> _myCurSelectedCards = new List<Common_ActorInfo>();
	private List<Common_ActorInfo> _myCurSelectedHeroes = new List<Common_ActorInfo>();

	public Action<List<Common_ActorInfo>> onPendingSelectCardsChange;
	public Action onMySelectedCardsChange;

	public Action<ECardRandSelectStep> onMySelectStateChange;
	public Action onBaseDataChange;

	public WCGRandomCardsMgr()
	{

	}

	public List<Common_ActorInfo> CurSelectedCards
	{
		get { return _myCurSelectedCards; }
	}

	public List<Common_ActorInfo> CurSelectedHeroes
	{
		get { return _myCurSelectedHeroes; }
	}

	public ECardRandSelectStep SelectState
	{
		get { return _mySelectState; }
	}

	public long SelectedRace
	{
		get { return _mySelectedRace; }
	}

	public List<Common_ActorInfo> PendingSelectItems
	{
		get { return _myPendingSelectItems; }
	}

	public void SendReqQueryCardChoices()
	{
		WCGGSClientListener.sendMsgByLog(WCGGSWriter_017_CasualOp.make_003_ReqQueryCardChoices());
	}

	public void SendReqChooseRace(long _race)
	{
		WCGGSClientListener.sendMsgByLog(WCGGSWriter_017_CasualOp.make_005_ReqChooseRace(_race));
	}

	public void SendReqChooseCard(int _index)
	{
		WCGGSClientListener.sendMsgByLog(WCGGSWriter_017_CasualOp.make_004_ReqChooseCard(_index));
	}

	public void SetSelectedRace(long _selectedRace)
	{
		_mySelectedRace = _selectedRace;
	}

	public void Clear()
	{
		Debug.Log("这里重置了随机卡牌相关的信息");
		_mySelectedRace = 0L;
		_mySelectState = ECardRandSelectStep.SELECTING_RACE;
		_myPendingSelectItems.Clear();
		_myCurSelectedCards.Clear();
		_myCurSelectedHeroes.Clear();
	}

	public void SetPendingSelectItems(List<Common_ActorInfo> _pendingSelectItems)
	{
		// The passed list is stored as is, not copied. The event fires only for a non-null,
		// non-empty list, so setting an empty list raises nothing.
		_myPendingSelectItems = _pendingSelectItems;
		if (_myPendingSelectItems != null && _myPendingSelectItems.Count > 0 && onPendingSelectCardsChange != null)
		{
			onPendingSelectCardsChange(_myPendingSelectItems);
		}
	}

	public void SetState(int _state)
	{
		// The int is cast directly, so it must match an ECardRandSelectStep value.
		_mySelectState = (ECardRandSelectStep)_state;
		if (onMySelectStateChange != null)
		{
			onMySelectStateChange(_mySelectState);
		}
	}

	public void SetBaseData(OBLANOR.p017_CasualOp.ZALSALIO_017_003_RetQueryCardChoices _msg)
	{
		// Replaces all five state fields with the message's values, lists by reference, then
		// raises onBaseDataChange rather than the finer-grained events.
		_mySelectedRace = _msg.getSelectedRace();
		_myPendingSelectItems = _msg.getPendingSelectItems();
		_myCurSelectedCards = _msg.getSelectedCards();
		_myCurSelectedHeroes = _msg.getSelectedHeroes();
		_mySelectState = (ECardRandSelectStep)_msg.getCurState();

		if (onBaseDataChange != null)
		{
			onBaseDataChange();
		}
	}
	public void AddMyCard(Common_ActorInfo _actorInfo)
	{
		// Heroes and other actors go to separate lists according to actor_type in the actor table.
		// An id missing from actorMap adds nothing, yet onMySelectedCardsChange still fires.
		WCGActorRefObj wcgActorRefObj = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_actorInfo.getActorId());
		if (null != wcgActorRefObj)
		{
			if (wcgActorRefObj.actor_type == EWCGActorType.HERO)
			{
				_myCurSelectedHeroes.Add(_actorInfo);
			}
			else
			{
				_myCurSelectedCards.Add(_actorInfo);
			}
		}

		if (onMySelectedCardsChange != null)
		{
			onMySelectedCardsChange();
		}

	}

}
