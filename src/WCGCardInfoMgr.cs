/*
 * Keeps the client's card collection: it builds one card for each obtainable battle actor in the
 * reference data, groups the cards by race, applies the player's card data from the server, and
 * moves upgrade timers to completion. WCGCardInfoMgr owns the flat card list and the race groups.
 * WCGCardInfo holds one card's level rows, chips, unlock flag and display state. WCGRaceCardInfo
 * keeps a race's sorted cards plus its unlocked and combinable subsets. Every server record goes
 * to the race group before the card, because the group compares the card's old state with the
 * incoming data. Upgrade end times are stored as absolute seconds on Time.realtimeSinceStartup and
 * checked in onUpdate, with changes announced through WinMsg.
 */
using UnityEngine;
using System;
using System.Linq;
using System.Collections.Generic;
using Common;
using LitJson;

public class WCGCardInfoMgr : WCGSingleton<WCGCardInfoMgr> {
	/// <summary>
	/// Snapshot of one running upgrade, keyed by card id, whose countdown is the remaining seconds
	/// rather than an absolute end time.
	/// </summary>
	public class CardUpQueueInfo {
		long _m_lCardID;
		public float _m_fCountDownTime;
		long _m_lTotalTime;
		public CardUpQueueInfo( long _CardID, float _countDownTime, long _totalTime ) {
			_m_lCardID = _CardID;
			_m_fCountDownTime = _countDownTime;
			_m_lTotalTime = _totalTime;
		}

		/// <summary>
		/// Fraction of the upgrade already done; with a total of 100 and a countdown of 25 this
		/// gives (100 - 25) / 100 = 0.75.
		/// </summary>
		public float CurRate {
			get {
				return ( _m_lTotalTime - _m_fCountDownTime ) / _m_lTotalTime;
			}
		}

		/// <summary>
		/// Remaining seconds divided by the seconds one coin buys, left unrounded; a countdown of
		/// 120 with 60 seconds per coin gives 2.
		/// </summary>
		public float AcceleSpend {
			get {
				return _m_fCountDownTime / WCGSingleton<WCGRefCoreMgr>.instance.general.per_coin_acce_time;
			}
		}

		public WCGCardInfo cardInfo {
			get {
				// Looks the card up again on each read, so after the manager rebuilds its cards
				// this returns the new object, or null if the id is gone.
				return WCGSingleton<WCGCardInfoMgr>.instance.getCardInfo(_m_lCardID);
			}
		}
	}

	/// <summary>
	/// Scratch field reused by the loops below; after any loop it holds whichever card was visited
	/// last.
	/// </summary>
	WCGCardInfo tempCardInfo;
	List<WCGCardInfo> _m_lCardInfoList = new List<WCGCardInfo>();
	List<WCGRaceCardInfo> _m_dRaceCardList = new List<WCGRaceCardInfo>();
	/// <summary>
	/// Stays false until _init runs, and onUpdate does nothing until then.
	/// </summary>
	bool _m_bIsInited;
	public WCGCardInfoMgr() {
		_m_bIsInited = false;
	}

	public int cardCount {
		get {
			return _m_lCardInfoList.Count;
		}
	}

	/// <summary>
	/// Builds level-1 cards from the actor reference list, skipping entries that are not battle
	/// units, cannot be obtained, or are houses or bow towers. It creates race groups lazily in
	/// reference order and sorts each one at the end. A second call without clearing _m_bIsInited
	/// logs an error and changes nothing.
	/// </summary>
	void _init() {
		if( _m_bIsInited ) {
			Debug.LogError( "卡牌数据已经初始化过." );
			return;
		}
		_m_bIsInited = true;
		_m_lCardInfoList.Clear();
		_m_dRaceCardList.Clear();
		WCGActorRefObj _actorRef = null;
		WCGCardInfo _info = null;
		for( int i = 0; i < WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getAllRefList().Count; ++i ) {
			_actorRef = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getAllRefList()[i];
			if( _actorRef == null ) {
				continue;
			}
			//不是战斗单位不能获得的和建筑都不是卡片
			if( _actorRef.is_battle == false
				|| _actorRef.can_get == false
				|| _actorRef.actor_unit_type == EWCGActorUnitType.HOUSE
				|| _actorRef.actor_unit_type == EWCGActorUnitType.BOW_TOWER ) {
				continue;
			}
			// Every card starts at level 1 with no chips and locked; the server data applied later
			// sets the real values.
			_info = new WCGCardInfo( _actorRef, 1 );
			_m_lCardInfoList.Add( _info );
			WCGRaceCardInfo _raceCardInfo = getRaceCard( _actorRef.raceId );
			if( _raceCardInfo == null ) {
				_raceCardInfo = new WCGRaceCardInfo( _actorRef.raceId );
				_m_dRaceCardList.Add( _raceCardInfo );
			}
			_raceCardInfo.addCard( _info );
		}
		// Sorting waits until all cards are added, so next and previous navigation within a race
		// follows the comparer order rather than reference order.
		for( int i = 0; i < _m_dRaceCardList.Count; ++i ) {
			_m_dRaceCardList[i].sortCard();
		}
	}

	/// <summary>
	/// Polls running upgrades. A card in WHOLE_CARD_ON_CARD_UP whose stored end second is at or
	/// before the truncated startup time moves to WHOLE_CARD_CARD_UP_COMPLETE, and one state-change
	/// message goes out for it.
	/// </summary>
	public void onUpdate() {
		if( !_m_bIsInited || _m_lCardInfoList == null ) {
			return;
		}
		for( int i = 0; i < _m_lCardInfoList.Count; ++i ) {
			tempCardInfo = _m_lCardInfoList[i];
			if( tempCardInfo == null ) {
				continue;
			}
			if( tempCardInfo.CardState == EWCGCradItemState.WHOLE_CARD_ON_CARD_UP
				&& tempCardInfo.CountDownTime - ( long )Time.realtimeSinceStartup <= 0 ) {
				tempCardInfo.CardState = EWCGCradItemState.WHOLE_CARD_CARD_UP_COMPLETE;
				WinMsg.SendMsg( WinMsgType.CARD_ATLAS_STATE_CHANGE, new object[] { tempCardInfo } );
			}
		}
	}

	public List<WCGCardInfo> getAllCardUpCompleteCard() {
		List<WCGCardInfo> _list = new List<WCGCardInfo>();
		if( _m_lCardInfoList == null ) {
			return null;
		}
		for( int i = 0; i < _m_lCardInfoList.Count; ++i ) {
			if( _m_lCardInfoList[i].CardState == EWCGCradItemState.WHOLE_CARD_CARD_UP_COMPLETE ) {
				_list.Add( _m_lCardInfoList[i] );
			}
		}
		return _list;
	}

	/// <summary>
	/// Like the other req methods, this only builds a request with WCGGSWriter_004_AtlasOp and
	/// passes it to the client listener, without touching local card state.
	/// </summary>
	public void reqComfirmCardUp( long _cardId ) {
		WCGGSClientListener.instance.sendMesByLog( WCGGSWriter_004_AtlasOp.make_009_ReqCheckCardsCanUpgrade( _cardId ) );
	}

	public void onGetPlayerCardInfoList( List<ZALSALIO_PlayerCardInfo> _dataList ) {
		// Each login's card list builds the cards anew, so another account's cards are not kept.
		_m_bIsInited = false;
		// The rebuild replaces every card object and empties the race groups' unlocked and
		// combinable lists. Any WCGCardInfo references held elsewhere are then no longer in the
		// list.
		_init();
		ZALSALIO_PlayerCardInfo _data = null;
		WCGCardInfo _card = null;
		for( int i = 0; i < _dataList.Count; ++i ) {
			_data = _dataList[i];
			if( _data == null ) {
				continue;
			}
			// Records whose card id matches no built card are dropped, for example actors filtered
			// out by _init.
			_card = getCardInfo( _data.getCardId() );
			if( _card == null ) {
				continue;
			}
			WCGRaceCardInfo _raceCardInfo = getRaceCard( _card.raceId );
			if( _raceCardInfo != null ) {
				// This must run before onUpdateCardInfo. The race group detects transitions by
				// reading the card's old isUnlocked and isCanCombine, so updating the card first
				// would hide them.
				_raceCardInfo.onCardUpdate( _card, _data );
			}
			_card.onUpdateCardInfo( _data );
		}
	}

	/// <summary>
	/// Applies one server card record. It sends a state-change message whenever the record is
	/// applied, and a chip-change message carrying the old chip count only when chips went up.
	/// </summary>
	public void onPlayerCardInfoUpdate( ZALSALIO_PlayerCardInfo _data ) {
		WCGCardInfo _card = getCardInfo( _data.getCardId() );
		if( _card == null ) {
			return;
		}
		WCGRaceCardInfo _raceCardInfo = getRaceCard( _card.raceId );
		if( _raceCardInfo != null ) {
			_raceCardInfo.onCardUpdate( _card, _data );
		}
		// Saved before the update so the chip gain can be detected; going from 10 to 13 chips
		// sends 10, the card and its id.
		Int32 _chipNum = _card.chipNum;
		// onUpdateCardInfo returns false only for null data, so the state message goes out for
		// every record that reaches this point.
		if( _card.onUpdateCardInfo( _data ) ) {
			WinMsg.SendMsg( WinMsgType.CARD_ATLAS_STATE_CHANGE, new object[] { _card } );
		}
		if( _card.chipNum > _chipNum ) {
			WinMsg.SendMsg( WinMsgType.CARD_ATLAS_CHIP_CHG, new object[] { _chipNum, _card, _card.cardId } );
		}
	}

	/// <summary>
	/// Linear search that returns the first card with the id, or null before initialisation or when
	/// the id is unknown.
	/// </summary>
	public WCGCardInfo getCardInfo( long _cardId ) {
		WCGCardInfo _card = null;
		for( int i = 0; i < _m_lCardInfoList.Count; ++i ) {
			_card = _m_lCardInfoList[i];
			if( _card.cardId == _cardId ) {
				return _card;
			}
		}
		return null;
	}

	public WCGCardInfo getCardInfoByIdx( int _index ) {
		if( _index < 0 || _index >= _m_lCardInfoList.Count ) {
			return null;
		}
		return _m_lCardInfoList[_index];
	}

	public bool isCardCanUse( long _cardId ) {
		WCGCardInfo _card = getCardInfo( _cardId );
		if( _card == null ) {
			return false;
		}
		return _card.isCanUse;
	}

	public bool isCardUnlock( long _cardId ) {
		WCGCardInfo _card = getCardInfo( _cardId );
		if( _card == null ) {
			return false;
		}
		return _card.isUnlocked;
	}

	public bool isCardCanCombine( long _cardId ) {
		WCGCardInfo _card = getCardInfo( _cardId );
		if( _card == null ) {
			return false;
		}
		return _card.isCanCombine;
	}

	/// <summary>
	/// Resolves through the actor's id, which is also the card id, because the WCGCardInfo
	/// constructor copies actorRef.id into cardId.
	/// </summary>
	public bool isCardCanCombine( WCGActorRefObj _actorRef ) {
		if( _actorRef == null ) {
			Debug.LogError( "_actorRef == null" );
			return false;
		}
		return isCardCanCombine( _actorRef.id );
	}

	public WCGRaceCardInfo getRaceCard( long _raceID ) {
		WCGRaceCardInfo _race = null;
		for( int i = 0; i < _m_dRaceCardList.Count; ++i ) {
			_race = _m_dRaceCardList[i];
			if( _race != null && _race.raceId == _raceID ) {
				return _race;
			}
		}
		return null;
	}

	//获取种族已解锁卡牌的数量
	public int getRaceUnlockCardNum( long _raceID ) {
		WCGRaceCardInfo _race = getRaceCard( _raceID );
		if( _race == null ) {
			return 0;
		}
		return _race.unlockCardCount;
	}

	//获取种族可合成卡牌的数量
	public int getRaceCanCombineCardNum( long _raceID ) {
		WCGRaceCardInfo _race = getRaceCard( _raceID );
		if( _race == null ) {
			return 0;
		}
		return _race.canCombineCardCount;
	}

	//获取总共能合成几个兵卡
	public int getAllCanCombineCardNum() {
		Int32 _num = 0;
		WCGRaceCardInfo _race = null;
		for( int i = 0; i < _m_dRaceCardList.Count; ++i ) {
			_race = _m_dRaceCardList[i];
			if( _race != null ) {
				_num += _race.canCombineCardCount;
			}
		}
		return _num;
	}

	/// <summary>
	/// Whether some card (of race _raceID; 0 is any race) has the chips to be unlocked.
	/// </summary>
	public bool checkHasNewCardUnlock( long _raceID = 0 ) {
		for( int i = 0; i < _m_lCardInfoList.Count; ++i ) {
			tempCardInfo = _m_lCardInfoList[i];
			if( tempCardInfo != null && ( _raceID == 0 || tempCardInfo.raceId == _raceID ) && tempCardInfo.isCanCombine ) {
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Whether some unlocked card (of race _raceID; 0 is any race) can be upgraded.
	/// </summary>
	public bool checkHasCardCanUpdate( long _raceID = 0 ) {
		for( int i = 0; i < _m_lCardInfoList.Count; ++i ) {
			tempCardInfo = _m_lCardInfoList[i];
			if( tempCardInfo != null && ( _raceID == 0 || tempCardInfo.raceId == _raceID ) && tempCardInfo.isCanCardUp ) {
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Counts the unlocked cards with a quality in _qualityBits (bit 1&lt;&lt;quality; 0 is any), of actor
	/// type _actorType (0 is any), a level in _levelRange (null is any) and race _raceId (0 is any).
	/// </summary>
	public int getQualityCardCount( int _qualityBits, int _actorType, WCGIntRange _levelRange, long _raceId ) {
		int count = 0;
		for( int i = 0; i < _m_lCardInfoList.Count; ++i ) {
			tempCardInfo = _m_lCardInfoList[i];
			if( tempCardInfo == null || !tempCardInfo.isUnlocked || tempCardInfo.actorRef == null ) {
				continue;
			}
			if( _qualityBits != 0 && ( _qualityBits & ( 1 << (int)tempCardInfo.actorRef.quality ) ) == 0 ) {
				continue;
			}
			if( _actorType != 0 && (int)tempCardInfo.actorRef.actor_type != _actorType ) {
				continue;
			}
			if( _levelRange != null && !_levelRange.inRange( tempCardInfo.cardLevel ) ) {
				continue;
			}
			if( _raceId != 0 && tempCardInfo.raceId != _raceId ) {
				continue;
			}
			count++;
		}
		return count;
	}

	//获取正在升级卡牌的总数
	public int getAllOnCardUpStateCardCount() {
		if( _m_lCardInfoList == null ) {
			return 0;
		}
		Int32 _num = 0;
		for( int i = 0; i < _m_lCardInfoList.Count; ++i ) {
			tempCardInfo = _m_lCardInfoList[i];
			if( tempCardInfo == null ) {
				continue;
			}
			if( tempCardInfo.CardState == EWCGCradItemState.WHOLE_CARD_ON_CARD_UP
				|| tempCardInfo.CardState == EWCGCradItemState.WHOLE_CARD_CARD_UP_COMPLETE ) {
				_num++;
			}
		}
		return _num;
	}

	//获取正在升级的卡牌
	public List<WCGCardInfo> getAllOnCardUpStateCardList() {
		if( _m_lCardInfoList == null ) {
			return null;
		}
		List<WCGCardInfo> _dataList = new List<WCGCardInfo>();
		for( int i = 0; i < _m_lCardInfoList.Count; ++i ) {
			tempCardInfo = _m_lCardInfoList[i];
			if( tempCardInfo == null ) {
				continue;
			}
			if( tempCardInfo.CardState == EWCGCradItemState.WHOLE_CARD_ON_CARD_UP ) {
				_dataList.Add( tempCardInfo );
			}
		}
		return _dataList;
	}

	//获取下一次增加升级队列的花费
	public WCGShopGoodsPriceInfo getPurchaseQueueCost() {
		// The index counts purchased queues beyond the base composite_queue. With 3 queues owned
		// and a base of 2, the cost is taken from add_card_queue_cost[1].
		Int32 _index = ( int )WCGSingleton<WCGPlayerMgr>.instance.playerInfo[EWCGPlayerParam.CARD_UPQUEUE_COUNT] - WCGSingleton<WCGRefCoreMgr>.instance.general.composite_queue;
		return WCGSingleton<WCGPlayerResourceMgr>.instance.transfromUnifromInfo( WCGSingleton<WCGRefCoreMgr>.instance.general.add_card_queue_cost[_index] );
	}

	//获取卡牌加速的花费
	public priceInfo getSpeedUpCost( WCGCardInfo _cardInfo ) {
		// The amount is the remaining seconds divided by the seconds per coin, rounded up. An end
		// time of 150 at 30 seconds with 50 seconds per coin gives ceil(120 / 50) = 3.
		return new priceInfo( WCGSingleton<WCGPlayerResourceMgr>.instance.transfromUnifromInfo( WCGSingleton<WCGRefCoreMgr>.instance.general.card_up_cost ), Mathf.CeilToInt( ( float )( _cardInfo.CountDownTime - ( long )Time.realtimeSinceStartup )
																																														   / WCGSingleton<WCGRefCoreMgr>.instance.general.per_coin_acce_time ) );
	}

	//显示升级队列界面
	public void showCardUpGradeQueue() {
	}

	public void reqCardInfoList() {
		WCGGSClientListener.instance.sendMesByLog( WCGGSWriter_004_AtlasOp.make_001_ReqCardList() );
	}

	public void reqCardUpCard( long _cardId ) {
		WCGGSClientListener.instance.sendMesByLog( WCGGSWriter_004_AtlasOp.make_006_ReqUpgradeCardLevel( _cardId ) );
	}

	public void reqCombineCard( long _cardId ) {
		WCGGSClientListener.instance.sendMesByLog( WCGGSWriter_004_AtlasOp.make_003_ReqCombineCard( _cardId ) );
	}

	public void reqBuyCardChip( long _cardId, int _buyNum, bool _isUseGem ) {
		WCGGSClientListener.instance.sendMesByLog( WCGGSWriter_004_AtlasOp.make_004_ReqBuyCardChip( _cardId, _buyNum, _isUseGem ) );
	}

	public void reqGetOneCardInfo( long _cardId ) {
		WCGGSClientListener.instance.sendMesByLog( WCGGSWriter_004_AtlasOp.make_005_ReqGetOneCardInfo( _cardId ) );
	}

	//获取下一张卡片
	public WCGCardInfo getNextCard( WCGCardInfo _card ) {
		if( _card == null ) {
			return null;
		}
		WCGRaceCardInfo _raceInfo = getRaceCard( _card.raceId );
		if( _raceInfo == null ) {
			return null;
		}
		return _raceInfo.getNextCard( _card );
	}

	//获取上一张卡片
	public WCGCardInfo getLastCard( WCGCardInfo _card ) {
		if( _card == null ) {
			return null;
		}
		WCGRaceCardInfo _raceInfo = getRaceCard( _card.raceId );
		if( _raceInfo == null ) {
			return null;
		}
		return _raceInfo.getLastCard( _card );
	}
}

/// <summary>
/// One card's client state. The reference rows for its level are re-resolved whenever the level
/// changes, and its display state is derived from server data in onUpdateCardInfo.
/// </summary>
public class WCGCardInfo {
	long _m_lCardId;
	WCGActorRefObj _m_arActorRef;
	int _m_iLevel;
	WCGActorLevel _m_alActorLevel;
	WCGCardUpRefObj _m_crCardUpRefObj;
	WCGCardUpRefObj _m_crNextLevelCardUpRefObj;

	/// <summary>
	/// Despite the f prefix this is a long. Above zero it holds an absolute end second, zero means
	/// the upgrade is complete, and a negative value means no upgrade is running.
	/// </summary>
	long _m_fCountDownTime;

	//自己状态属性
	bool _m_bIsUnlocked;            //是否已经解锁
	int _m_iChipNum;                //自己拥有的碎片数量
	int _m_iCanUseNum;              //可以使用的剩余次数(_m_blIsUnlocked==false时有效)
	int _m_iDailyBroughtNum;        //每天购买碎片的数量(_m_blIsUnlocked==false时有效)

	/// <summary>
	/// Set by onUpdateCardInfo from server data and also written by WCGCardInfoMgr.onUpdate when a
	/// timer runs out.
	/// </summary>
	EWCGCradItemState _m_eCardState;

	public WCGCardInfo( WCGActorRefObj _actorRef, int _level ) {
		_m_lCardId = _actorRef.id;
		_m_arActorRef = _actorRef;

		_setLevel( _level );
	}

	public override string ToString() {
		string _str = string.Format( "cardId:  {0}, IsUnlocked: {1}, chipNum: {2}, combine_chip_num: {3},canUseNum: {4}, dailyBroughtNum: {5}, isCanCardUp: {6}",
									_m_lCardId,
									isUnlocked,
									chipNum,
									chipCombineNum,
									canUseNum,
									dailyBroughtNum,
									isCanCardUp );
		return _str;
	}

	/// <summary>
	/// 卡片id
	/// </summary>
	public long cardId {
		get { return _m_lCardId; }
	}

	/// <summary>
	/// 单位参考信息
	/// </summary>
	public WCGActorRefObj actorRef {
		get { return _m_arActorRef; }
	}

	/// <summary>
	/// 单位等级信息
	/// </summary>
	public WCGActorLevel actorLevel {
		get { return _m_alActorLevel; }
	}

	/// <summary>
	/// 升级当前卡片需要的条件
	/// </summary>
	public WCGCardUpRefObj cardUpRef {
		get { return _m_crCardUpRefObj; }
	}

	/// <summary>
	/// 升级下个等级的卡片需要的条件
	/// </summary>
	public WCGCardUpRefObj nextLevelCardUpRef {
		get { return _m_crNextLevelCardUpRefObj; }
	}

	/// <summary>
	/// 是否已解锁
	/// </summary>
	public bool isUnlocked {
		get { return _m_bIsUnlocked; }
	}

	/// <summary>
	/// 自己拥有的碎片数量
	/// </summary>
	public int chipNum {
		get { return _m_iChipNum; }
	}

	/// <summary>
	/// 可以使用的剩余次数(isUnlocked==false时有效)
	/// </summary>
	public int canUseNum {
		get { return _m_iCanUseNum; }
	}

	/// <summary>
	/// 每天购买碎片的数量(isUnlocked==false时有效)
	/// </summary>
	public int dailyBroughtNum {
		get { return _m_iDailyBroughtNum; }
	}

	/// <summary>
	/// 种族id
	/// </summary>
	public long raceId {
		// Cards without an actor row report race 0, the value the manager's filters treat as any
		// race.
		get { return _m_arActorRef != null ? _m_arActorRef.raceId : 0; }
	}

	// The quality and race rows of the card's actor.
	public WCGActorQualityRefObj actorQualityRef {
		get { return _m_arActorRef != null ? WCGSingleton<WCGRefCoreMgr>.instance.actorQualityMap.getRef((int)_m_arActorRef.quality) : null; }
	}

	public WCGRaceRefObj raceRef {
		get { return WCGSingleton<WCGRefCoreMgr>.instance.raceMap.getRef(raceId); }
	}

	/// <summary>
	/// 是否可以合成
	/// </summary>
	public bool isCanCombine {
		// Only locked cards can be combined, once their chips reach chipCombineNum.
		get { return isUnlocked == false
				&& chipNum >= chipCombineNum; }
	}

	/// <summary>
	/// 是否可以使用
	/// </summary>
	public bool isCanUse {
		// A locked card stays usable while it has remaining uses.
		get { return isUnlocked || canUseNum > 0; }
	}

	//卡片等级
	public int cardLevel {
		get { return _m_iLevel; }
	}

	/// <summary>
	/// 升级卡片cd时间
	/// </summary>
	public long CountDownTime {
		get {
			return _m_fCountDownTime;
		}
	}

	/// <summary>
	/// 当前卡片所处的状态
	/// </summary>
	public EWCGCradItemState CardState {
		get { return _m_eCardState; }
		set {
			_m_eCardState = value;
		}
	}

	//合成卡片需要的最小碎片值
	public int chipCombineNum {
		get {
			// Uses the actor's own combine_chip_num when it is positive; otherwise it returns a
			// fixed 29.
			if( _m_arActorRef.combine_chip_num > 0 ) {
				return _m_arActorRef.combine_chip_num;
			}
			return 29;
		}
	}

	/// <summary>
	/// Needs the card to be unlocked and a next-level card-up row to exist. The chip requirement is
	/// read from the current level's row, not the next one.
	/// </summary>
	public bool isCanCardUp {
		get {
			if( isUnlocked == false ) {
				return false;
			}
			if( _m_crNextLevelCardUpRefObj == null ) {
				return false;
			}
			return chipNum >= _m_crCardUpRefObj.chip_num;
		}
	}

	/// <summary>
	/// Copies the server fields, then converts the upgrade remainder to an absolute end time and
	/// picks the display state.
	/// </summary>
	public bool onUpdateCardInfo( ZALSALIO_PlayerCardInfo _data ) {
		if( _data == null ) {
			return false;
		}

		_m_bIsUnlocked = _data.getIsUnLocked();
		_m_iChipNum = _data.getChipNum();
		_m_iCanUseNum = _data.getCanUseNum();
		_m_iDailyBroughtNum = _data.getDailyBroughtNum();
		_setLevel( _data.getLevel() );
		// Zero or negative remainders are kept as they are, because their sign alone drives the
		// state choice below.
		_m_fCountDownTime = _data.getUpRemainSec() <= 0 ? _data.getUpRemainSec() : _data.getUpRemainSec() + ( long )Time.realtimeSinceStartup;
		// Locked cards take a chip state whatever their timer says. Unlocked cards check in order:
		// running timer, completed timer (exactly 0), then upgradability. A remainder of 0
		// therefore shows as complete, not idle.
		if( isUnlocked == false ) {
			if( chipNum >= chipCombineNum ) {
				_m_eCardState = EWCGCradItemState.CHIP_CAN_COMPOSITE;
			} else {
				_m_eCardState = EWCGCradItemState.CHIP_CAN_NOT_COMPOSITE;
			}
		} else if( _m_fCountDownTime > 0 ) {
			_m_eCardState = EWCGCradItemState.WHOLE_CARD_ON_CARD_UP;
		} else if( _m_fCountDownTime == 0 ) {
			_m_eCardState = EWCGCradItemState.WHOLE_CARD_CARD_UP_COMPLETE;
		} else if( isCanCardUp ) {
			_m_eCardState = EWCGCradItemState.WHOLE_CARD_NOT_CARD_UP;
		} else {
			_m_eCardState = EWCGCradItemState.WHOLE_CARD_CAN_NOT_CARD_UP;
		}
		return true;
	}

	/// <summary>
	/// Caches the level's actor row and the card-up rows for this level and the next. A missing
	/// next-level row is what makes isCanCardUp false.
	/// </summary>
	protected void _setLevel( int _level ) {
		this._m_iLevel = _level;
		this._m_alActorLevel = this._m_arActorRef.GetLevelInfo( this._m_iLevel );
		this._m_crCardUpRefObj = this._m_arActorRef.getCardUpLevelRef( this._m_iLevel );
		this._m_crNextLevelCardUpRefObj = this._m_arActorRef.getCardUpLevelRef( this._m_iLevel + 1 );
	}
}

/// <summary>
/// Per-race view used for counts and navigation. Its unlocked and combinable lists are updated only
/// by transitions reported through onCardUpdate, not rebuilt from the cards.
/// </summary>
public class WCGRaceCardInfo {
	long _m_lRaceId;
	List<WCGCardInfo> _m_lCardList = new List<WCGCardInfo>();
	List<WCGCardInfo> _m_lUnlockCardList = new List<WCGCardInfo>();
	List<WCGCardInfo> _m_lCanCombineCardList = new List<WCGCardInfo>();

	public WCGRaceCardInfo( long _raceId ) {
		_m_lRaceId = _raceId;
		_m_lCardList = new List<WCGCardInfo>();
		_m_lUnlockCardList = new List<WCGCardInfo>();
		_m_lCanCombineCardList = new List<WCGCardInfo>();
	}
	public long raceId {
		get {
			return _m_lRaceId;
		}
	}

	public int cardListCount {
		get {
			return _m_lCardList.Count;
		}
	}

	public int unlockCardCount {
		get {
			return _m_lUnlockCardList.Count;
		}
	}

	public int canCombineCardCount {
		get {
			return _m_lCanCombineCardList.Count;
		}
	}

	/// <summary>
	/// Called with the card still in its old state and the incoming data, before the card applies
	/// that data.
	/// </summary>
	public void onCardUpdate( WCGCardInfo _card, ZALSALIO_PlayerCardInfo _data ) {
		if( _card == null ) {
			return;
		}
		updateUnlockCard( _card, _data );
		updateCanCombineCard( _card, _data );
	}

	public void addCard( WCGCardInfo _card ) {
		if( _card == null ) {
			return;
		}
		// The Contains check keeps a card from appearing twice in the navigation list if it is
		// added again.
		if( _m_lCardList.Contains( _card ) == false ) {
			_m_lCardList.Add( _card );
		}
	}

	/// <summary>
	/// Adds a card only on the transition from locked to unlocked and never removes it. Once the
	/// card applies the data it reads as unlocked, so later records do not add it again.
	/// </summary>
	public void updateUnlockCard( WCGCardInfo _origCard, ZALSALIO_PlayerCardInfo _data ) {
		if( _origCard == null || _data == null ) {
			return;
		}
		if( _origCard.cardId != _data.getCardId() ) {
			return;
		}
		if( _origCard.isUnlocked == false && _data.getIsUnLocked() ) {
			_m_lUnlockCardList.Add( _origCard );
		}
	}

	public void updateCanCombineCard( WCGCardInfo _origCard, ZALSALIO_PlayerCardInfo _data ) {
		if( _origCard == null || _data == null ) {
			return;
		}
		if( _origCard.cardId != _data.getCardId() ) {
			return;
		}
		// A card is added only when it moves from not combinable to combinable while still locked.
		// It is removed when it becomes unlocked or its chips drop below the threshold.
		if( _origCard.isCanCombine == false && _data.getIsUnLocked() == false && _data.getChipNum() >= _origCard.chipCombineNum ) {
			_m_lCanCombineCardList.Add( _origCard );
		}
		if( _origCard.isCanCombine && ( _data.getIsUnLocked() || _data.getChipNum() < _origCard.chipCombineNum ) ) {
			_m_lCanCombineCardList.Remove( _origCard );
		}
	}

	public WCGCardInfo getCardInfoByIdx( int _index ) {
		if( _index < 0 || _index >= _m_lCardList.Count ) {
			return null;
		}
		return _m_lCardList[_index];
	}

	/// <summary>
	/// Orders by actor type, then recommend_condition, then card id, so cards with equal type and
	/// condition still get a fixed order.
	/// </summary>
	public void sortCard() {
		_m_lCardList.Sort( _raceArmsSort );
	}

	private int _raceArmsSort( WCGCardInfo _a, WCGCardInfo _b ) {
		int _r = _a.actorRef.actor_type.CompareTo( _b.actorRef.actor_type );
		if( _r == 0 ) {
			_r = _a.actorRef.recommend_condition.CompareTo( _b.actorRef.recommend_condition );
			if( _r == 0 ) {
				_r = _a.cardId.CompareTo( _b.cardId );
			}
		}
		return _r;
	}

	//根据卡片获取下一张卡
	public WCGCardInfo getNextCard( WCGCardInfo _card ) {
		if( _card == null ) {
			return null;
		}
		int _index = _m_lCardList.IndexOf( _card );
		if( _index == _m_lCardList.Count - 1 ) {
			_index = 0;
		} else {
			_index++;
		}
		return _m_lCardList[_index];
	}

	//根据卡片获取上一张卡
	public WCGCardInfo getLastCard( WCGCardInfo _card ) {
		if( _card == null ) {
			return null;
		}

		int _index = _m_lCardList.IndexOf( _card );
		if( _index == 0 ) {
			_index = _m_lCardList.Count - 1;
		} else {
			_index--;
		}
		return _m_lCardList[_index];
	}
}
