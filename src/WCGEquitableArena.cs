/*
 * Keeps client-side state for each equitable arena mode. WCGEquitableArenaMgr builds one
 * WCGEquitableArenaInfo per reference entry in _preinit, so reqEquitableArenaInfo has to run
 * before server data arrives. realInitMgrInfo and refreshEAInfoWithType then find the entry by
 * arena type and push the server's win, loss, free-use and balance-box figures through realInit.
 * Each info turns its reference lists into per-win reward entries and answers progress and reward
 * queries from them, while the manager tracks which arena is being challenged.
 */
using UnityEngine;
using System.Collections.Generic;
using Common;

/// <summary>
/// Pairs a win count with the items shown for it; preSet sets the win count to the entry's position
/// in its reference list, so entry i stands for i wins.
/// </summary>
public class WCGEquitableArenaRewardData
{
	int _m_dWinNum;
	List<ItemShowData> _m_lRewardList;

	public WCGEquitableArenaRewardData( int _winNum, List<ItemShowData> _rewardList )
	{
		_m_dWinNum       = _winNum;
		_m_lRewardList   = _rewardList;
	}

	// 所需胜利数
	public int WinNum
	{ get { return _m_dWinNum; }}
	// 奖励
	public List<ItemShowData> RewardList
	{ get { return _m_lRewardList; }}
}

public class WCGEquitableArenaInfo
{
	/// <summary>
	/// Reference data this arena was built from; stays null if the constructor got null, and then
	/// name, image and description read as null and the lose target as 0.
	/// </summary>
	WCGEquitableArenaRefObj        _m_dEARefInfo;
	EWCGEquitableArenaType         _m_eEquitableArenaType;

	// 基础信息
	List<ItemShowData>             _m_lMaxRewardList = new List<ItemShowData>();
	List<ItemShowData>             _m_lMaxRewardDetailList = new List<ItemShowData>();
	List<ItemShowData>             _m_lMinRewardList = new List<ItemShowData>();
	List<ItemShowData>             _m_lMinRewardDetailList = new List<ItemShowData>();
	WCGShopGoodsPriceInfo          _m_lPriceInfo;

	// 挑战中的一些信息
	int                            _m_iCurWinNum;
	int                            _m_iCurLoseNum;
	/// <summary>
	/// -1 means no free-use timer; any other value is an absolute Time.realtimeSinceStartup time
	/// set in realInit.
	/// </summary>
	float                          _m_iNextFreeUseTime = -1;
	/// <summary>
	/// One entry per win step; its count is the win target.
	/// </summary>
	List<WCGEquitableArenaRewardData> winRewardWithWinNum;
	List<WCGEquitableArenaRewardData> cumulativeVictoryRewardWithWinNum;

	List<ItemShowData>             _m_lAlreadyGetRewardList;
	int                            _m_iFreeTimes;
	bool                           _m_bIsChanllenge;
	bool                           _m_bHasGotBalanceBox;

	// 展示
	EWCGEquitableArenaItemShowType _m_eInitShowType;

	public WCGEquitableArenaInfo( WCGEquitableArenaRefObj _equitableArenaRef )
	{
		// With null reference data nothing is built: the display lists stay empty and both per-win
		// reward lists stay null.
		if( _equitableArenaRef == null )
		{ return; }

		preSet( _equitableArenaRef );
	}

	public EWCGEquitableArenaType EquitableArenaType
	{ get { return _m_eEquitableArenaType; }}

	public WCGGTextureIndex ImageIndex
	{ get { return _m_dEARefInfo == null ? null : _m_dEARefInfo.texture_index; }}

	public string Name
	{ get { return _m_dEARefInfo == null ? null : _m_dEARefInfo.name; }}

	public string Desc
	{ get { return _m_dEARefInfo == null ? null : _m_dEARefInfo.desc; }}

	public bool IsStart
	{ get { return _m_bIsChanllenge; }}

	public List<ItemShowData> MaxRewardList
	{ get { return _m_lMaxRewardList; }}

	public List<ItemShowData> MinRewardList
	{ get { return _m_lMinRewardList; }}

	public List<ItemShowData> MaxRewardDetailList
	{ get { return _m_lMaxRewardDetailList; }}

	public List<ItemShowData> MinRewardDetailList
	{ get { return _m_lMinRewardDetailList; }}

	public List<ItemShowData> AlreadyGetRewardList
	{ get { return _m_lAlreadyGetRewardList; }}

	public int FreeTimes
	{ get { return _m_iFreeTimes; }}

	public float NextFreeuUseTime
	{ get { return _m_iNextFreeUseTime; }}

	public bool HasGotBalanceBox
	{ get { return _m_bHasGotBalanceBox; }}

	public int CurWinNum
	{ get { return _m_iCurWinNum; }}
	public int CurLoseNum
	{ get { return _m_iCurLoseNum; }}
	public int TargetWinNum
	{ get { return winRewardWithWinNum == null ? 0 : winRewardWithWinNum.Count; }}
	public int TargetLoseNum
	{ get { return _m_dEARefInfo == null ? 0 : _m_dEARefInfo.equitable_arena_max_lose_num; }}

	public List<ItemShowData> NextReward
	{ get { return winRewardWithWinNum == null ? null : winRewardWithWinNum[Mathf.Clamp( _m_iCurWinNum, 0, winRewardWithWinNum.Count-1 )].RewardList; }}

	// 挑战完成
	public bool IsChanllengeCompelete
	{ get { return _m_iCurLoseNum == TargetLoseNum || _m_iCurWinNum == TargetWinNum; }}

	// 支出信息
	public WCGShopGoodsPriceInfo PriceInfo
	{ get { return _m_lPriceInfo; }}

	// 展示
	public EWCGEquitableArenaItemShowType InitShowType
	{ get { return _m_eInitShowType; }}

	/// <summary>
	/// Returns the cumulative reward list whose win count equals the current win count, or null
	/// when no entry matches or the list was never built.
	/// </summary>
	public List<ItemShowData> getCurRewardCumulative()
	{
		if( cumulativeVictoryRewardWithWinNum == null )
		{
			return null;
		}

		WCGEquitableArenaRewardData revertData;
		for( int index = 0; index < cumulativeVictoryRewardWithWinNum.Count; index++ )
		{
			revertData = cumulativeVictoryRewardWithWinNum[index];

			if( revertData == null )
			{
				continue;
			}

			if( revertData.WinNum == CurWinNum )
			{
				return revertData.RewardList;
			}
		}
		return null;
	}

	/// <summary>
	/// Builds the reward tables, display lists and price from reference data, then calls reset, so
	/// any progress held before is cleared. Null reference data leaves everything as it was.
	/// </summary>
	public void preSet( WCGEquitableArenaRefObj _equitableArenaRef )
	{
		if( _equitableArenaRef == null )
		{ return; }
		_m_dEARefInfo = _equitableArenaRef;

		winRewardWithWinNum = new List<WCGEquitableArenaRewardData>();
		cumulativeVictoryRewardWithWinNum = new List<WCGEquitableArenaRewardData>();

		List<ItemShowData> tempList;

		if( _m_dEARefInfo.win_reward_accumulate_list != null )
		{
			for( int index = 0; index < _m_dEARefInfo.win_reward_accumulate_list.Count; index++ )
			{
				// A new list for each entry, so that no two win steps share one list.
				tempList = new List<ItemShowData>();
				ItemShowData.findItemList( _m_dEARefInfo.win_reward_accumulate_list[index], tempList );

				winRewardWithWinNum.Add( new WCGEquitableArenaRewardData( index, tempList ) );
			}
		}

		if( _m_dEARefInfo.cumulative_victory_reward_list != null )
		{
			for( int index = 0; index < _m_dEARefInfo.cumulative_victory_reward_list.Count; index++ )
			{
				tempList = new List<ItemShowData>();
				ItemShowData.findItemList( _m_dEARefInfo.cumulative_victory_reward_list[index], tempList );
				
				cumulativeVictoryRewardWithWinNum.Add( new WCGEquitableArenaRewardData( index, tempList ) );
			}
		}

		// 奖励
		ItemShowData.findItemList( _m_dEARefInfo.reward_high_show, _m_lMaxRewardList );
		ItemShowData.findItemList( _m_dEARefInfo.reward_low_show, _m_lMinRewardList );

		ItemShowData.findItemList( _m_dEARefInfo.reward_high_show_detail, _m_lMaxRewardDetailList );
		ItemShowData.findItemList( _m_dEARefInfo.reward_low_show_detail, _m_lMinRewardDetailList );

		// 支出
		_m_lPriceInfo = WCGSingleton<WCGPlayerResourceMgr>.instance.transfromUnifromInfo( _m_dEARefInfo.challenge_cost );

		_m_eEquitableArenaType = _m_dEARefInfo.equitable_arena_type;

		reset();
	}

	/// <summary>
	/// Clears only progress and display state; the reward tables and price from preSet are kept.
	/// </summary>
	public void reset()
	{
		_m_iCurWinNum = 0;
		_m_iCurLoseNum = 0;
		_m_iFreeTimes = 0;
		_m_iNextFreeUseTime = -1;
		_m_bIsChanllenge = false;
		_m_bHasGotBalanceBox = false;
		_m_eInitShowType = EWCGEquitableArenaItemShowType.NONE;
	}

	/// <summary>
	/// Applies server progress. With _check set, the show type starts at NONE and then records
	/// which count changed; if both wins and losses changed, LOSE stays because it is set last.
	/// Without _check the previous show type is kept.
	/// </summary>
	public void realInit( int _curWinNum, int _curLoseNum, int _freeTimes, bool _isChallenge, int _remainSec, bool _hasGotBalanceBox, bool _check = false )
	{
		if( _check )
		{
			_m_eInitShowType = EWCGEquitableArenaItemShowType.NONE;
		}

		if( _m_iCurWinNum != _curWinNum )
		{
			_m_iCurWinNum = _curWinNum;
			if( _check )
			{
				_m_eInitShowType = EWCGEquitableArenaItemShowType.WIN;
			}
		}

		if( _m_iCurLoseNum != _curLoseNum )
		{
			_m_iCurLoseNum = _curLoseNum;
			if( _check )
			{
				_m_eInitShowType = EWCGEquitableArenaItemShowType.LOSE;
			}
		}

		_m_iFreeTimes = _freeTimes;
		_m_bIsChanllenge = _isChallenge;
		// Stores the remaining seconds as an absolute time, e.g. 30 seconds at
		// realtimeSinceStartup 100 gives 130; -1 passes through unchanged.
		_m_iNextFreeUseTime = _remainSec == -1 ? _remainSec : _remainSec + Time.realtimeSinceStartup;
		_m_bHasGotBalanceBox = _hasGotBalanceBox;

		// Has to follow the win count update above, since the lookup matches entries against
		// CurWinNum.
		_m_lAlreadyGetRewardList = getCurRewardCumulative();
	}

	public WCGShopGoodsPriceInfo getPriceAndEnoughState( ref bool _isEnough )
	{
		// With no price the player is reported as not having enough; otherwise the price's subId
		// is read as a currency type and checked against its amount.
		_isEnough = _m_lPriceInfo == null ? false : WCGSingleton<WCGPlayerResourceMgr>.instance.isResourceEnough( (EWCGCurrency)_m_lPriceInfo.subId, _m_lPriceInfo.num, false );
		return _m_lPriceInfo;
	}

	public void resetInitShowType()
	{
		_m_eInitShowType = EWCGEquitableArenaItemShowType.NONE;
	}
}

public class WCGEquitableArenaMgr : WCGSingleton<WCGEquitableArenaMgr>
{
	// 排位赛总信息
	List<WCGEquitableArenaInfo> _m_lEquitableArenaInfoList;
	/// <summary>
	/// The arena whose challenge is in progress, or null; set and cleared by realInitMgrInfo and
	/// refreshEAInfoWithType.
	/// </summary>
	WCGEquitableArenaInfo       _m_dCurEquitableArenaInfo;

	public WCGEquitableArenaMgr() : base()
	{
		_m_lEquitableArenaInfoList = new List<WCGEquitableArenaInfo>();
	}

	public List<WCGEquitableArenaInfo> EquitableArenaInfoList
	{ get { return _m_lEquitableArenaInfoList; }}

	public WCGEquitableArenaInfo CurEquitableArenaInfo
	{ get { return _m_dCurEquitableArenaInfo; }}

	public bool isFreeWithType( EWCGEquitableArenaType _eaType )
	{
		if( _m_lEquitableArenaInfoList == null )
		{
			return false;
		}
		WCGEquitableArenaInfo info = getCorrectEAInfo( _eaType );
		if( info == null )
		{
			return false;
		}

		return info.FreeTimes > 0;
	}

	public bool isRewardNotGet()
	{
		if( _m_lEquitableArenaInfoList == null || _m_lEquitableArenaInfoList.Count == 0 )
		{
			return false;
		}

		WCGEquitableArenaInfo info;
		for( int index = 0; index < _m_lEquitableArenaInfoList.Count; index++ )
		{
			info = _m_lEquitableArenaInfoList[index];

			if( info == null )
			{
				continue;
			}

			// An arena counts as unclaimed while its challenge is running and its balance box has
			// not been taken.
			if( info.IsStart && !info.HasGotBalanceBox )
			{
				return true;
			}
		}
		return false;
	}

	public void reqEquitableArenaInfo()
	{
		// The info list is built before the request goes out, so the reply can find its entries by
		// type.
		_preinit();
		WCGGSClientListener.sendMsgByLog( WCGGSWriter_015_EquitableArena.make_001_ReqQueryEquitableArenaInfo() );
	}

	/// <summary>
	/// Server entries whose type has no matching info are skipped. When several arenas are started,
	/// the last one in list order becomes current.
	/// </summary>
	public void realInitMgrInfo( List<Common_EquitableArenaInfo> _infoList )
	{
		if( _infoList == null )
		{
			return;
		}

		Common_EquitableArenaInfo info;
		WCGEquitableArenaInfo eaInfo;

		for( int index = 0; index < _infoList.Count; index++ )
		{
			info = _infoList[index];

			if( info == null )
			{
				continue;
			}

			eaInfo = getCorrectEAInfo( (EWCGEquitableArenaType)info.getArenatype() );

			if( eaInfo == null )
			{
				continue;
			}

			eaInfo.realInit( info.getVictory(), info.getFailed(), info.getFreeTimes(), info.getIsChallenge(), info.getRemainSec(), info.getHasGotBalanceBox() );

			if( eaInfo.IsStart )
			{
				_m_dCurEquitableArenaInfo = eaInfo;
			}
			else if( eaInfo == _m_dCurEquitableArenaInfo )
			{
				// A stopped arena clears the current slot only if it is the one held there.
				_m_dCurEquitableArenaInfo = null;
			}
		}
	}

	public void reqGetReward( EWCGEquitableArenaType _type )
	{
		WCGEquitableArenaInfo info = getCorrectEAInfo( _type );

		// The claim request is sent only once the challenge is both running and complete.
		if( info == null || !info.IsChanllengeCompelete || !info.IsStart )
		{
			return;
		}

		WCGGSClientListener.sendMsgByLog( WCGGSWriter_015_EquitableArena.make_003_ReqPickUpEquitableArenaBalanceBox( (int)_type ) );
	}

	public void reqChanllenge( EWCGEquitableArenaType _type )
	{
		WCGGSClientListener.sendMsgByLog( WCGGSWriter_015_EquitableArena.make_005_ReqJoinEquitableArenaMatch( (int)_type ) );
	}

	public void reqRefreshArenaOfType( EWCGEquitableArenaType _type )
	{
		WCGGSClientListener.sendMsgByLog( WCGGSWriter_015_EquitableArena.make_010_ReqQueryEquitableArenaInfoOfType( (int)_type ) );
	}

	public void reqOpenEquitableArena( EWCGEquitableArenaType _type )
	{
		WCGEquitableArenaInfo info = getCorrectEAInfo(_type);

		// A missing info shows the same already-started tip as a running challenge.
		if( info == null || info.IsStart )
		{
			WCGGGUIWndCenterTips.instance.showTextInfo( "#*equitable_already_start" );
			return;
		}

		WCGGSClientListener.sendMsgByLog( WCGGSWriter_015_EquitableArena.make_004_ReqOpenNewEquitableArena( (int)_type ) );
	}

	/// <summary>
	/// Returns the first info of the given type, or null; null entries are skipped.
	/// </summary>
	public WCGEquitableArenaInfo getCorrectEAInfo( EWCGEquitableArenaType _eaType )
	{
		if( _m_lEquitableArenaInfoList == null )
		{
			return null;
		}
		
		WCGEquitableArenaInfo info;
		for( int index = 0; index < _m_lEquitableArenaInfoList.Count; index++ )
		{
			info = _m_lEquitableArenaInfoList[index];
			
			if( info == null )
			{
				continue;
			}
			
			if( info.EquitableArenaType == _eaType )
			{
				return info;
			}
		}
		return null;
	}
	
	public void refreshEAInfoWithType( Common_EquitableArenaInfo _info )
	{
		if( _info == null )
		{ return; }

		WCGEquitableArenaInfo arenaInfo = getCorrectEAInfo( (EWCGEquitableArenaType)_info.getArenatype() );

		if( arenaInfo != null )
		{
			// Passes _check as true so the arena records whether wins or losses changed for
			// display, then tells listeners through EQUITABLE_INFO_REFRESH.
			arenaInfo.realInit( _info.getVictory(), _info.getFailed(), _info.getFreeTimes(), _info.getIsChallenge(), _info.getRemainSec(), _info.getHasGotBalanceBox(), true );
			WinMsg.SendMsg( WinMsgType.EQUITABLE_INFO_REFRESH, new object[]{ arenaInfo } );

			// Unlike realInitMgrInfo, a started arena becomes current only when none is held, and
			// clearing compares by type rather than by reference.
			if( _m_dCurEquitableArenaInfo == null && arenaInfo.IsStart )
			{
				_m_dCurEquitableArenaInfo = arenaInfo;
			}
			else if( _m_dCurEquitableArenaInfo != null && arenaInfo.EquitableArenaType == _m_dCurEquitableArenaInfo.EquitableArenaType && !arenaInfo.IsStart )
			{
				_m_dCurEquitableArenaInfo = null;
			}
		}
	}

	void _preinit()
	{
		// Runs only while the list is empty, so repeated requests don't add duplicate infos.
		if( _m_lEquitableArenaInfoList.Count == 0 && WCGSingleton<WCGRefCoreMgr>.instance.equitableArenaMap.refList != null )
		{
			for( int tempInt = 0; tempInt < WCGSingleton<WCGRefCoreMgr>.instance.equitableArenaMap.refList.Count; tempInt++ )
			{
				_m_lEquitableArenaInfoList.Add( new WCGEquitableArenaInfo( WCGSingleton<WCGRefCoreMgr>.instance.equitableArenaMap.refList[tempInt] ) );
			}
		}
	}

	/// <summary>
	/// Resets each info's progress but keeps the list and the current arena reference.
	/// </summary>
	public void reset()
	{
		WCGEquitableArenaInfo info;
		for( int tempInt = 0; tempInt < _m_lEquitableArenaInfoList.Count; tempInt++ )
		{
			info = _m_lEquitableArenaInfoList[tempInt];
			if( info == null )
			{
				continue;
			}
			info.reset();
		}
	}
}
