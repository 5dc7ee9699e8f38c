/*
 * Holds one building entry for the battle grid: its actor reference, its level, and the level info
 * resolved from that level at construction. The constructor taking a CardProduce marks the entry
 * as a production building, and the other leaves it without one.
 */
using System;
using UnityEngine;

public class WCGGGUIWndBattleGridBuildingItemData : System.IComparable<WCGGGUIWndBattleGridBuildingItemData>
{
	public WCGActorRefObj actorRefObj;
	int _m_iLevel;
	public WCGActorLevel actorLevel;
	public bool isProduceBuilding;
	public WCGActorCardMgr.CardProduce cardProduce;

	public WCGGGUIWndBattleGridBuildingItemData(WCGActorRefObj _actorRef, int _level)
	{
		actorRefObj = _actorRef;
		_m_iLevel = _level;
		actorLevel = _actorRef.GetLevelInfo(_m_iLevel);
		isProduceBuilding = false;
		cardProduce = null;
	}
	public WCGGGUIWndBattleGridBuildingItemData(WCGActorRefObj _actorRef, int _level, WCGActorCardMgr.CardProduce _cardProduce)
	{
		actorRefObj = _actorRef;
		_m_iLevel = _level;
		actorLevel = _actorRef.GetLevelInfo(_m_iLevel);
		isProduceBuilding = true;
		cardProduce = _cardProduce;
	}
	
	#region override
	public int level { get { return _m_iLevel; } }
	#endregion

	public int CompareTo(WCGGGUIWndBattleGridBuildingItemData other)
	{
		// Entries sort by recommend_condition ascending, and ties are broken by id. For example,
		// entries (1, id 9) and (1, id 4) order as id 4 first.
		int _ret = actorRefObj.recommend_condition.CompareTo(other.actorRefObj.recommend_condition);
		if (_ret == 0) { _ret = actorRefObj.id.CompareTo(other.actorRefObj.id); }
		
		return _ret;
	}

}
