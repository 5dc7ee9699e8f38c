/*
 * Builds a snapshot of another player from a ZALSALIO_001_006_Inter_PlayerInfo message. The
 * constructor copies id, name, guild, exp and parameters, then fills the currency table, one
 * team-config entry per configured team, and the casual, ranked and season record lists.
 * Currencies sit in a list indexed by the EWCGCurrency value, so getResourceValue is a plain index
 * lookup. Season data is kept sorted by ascending season ID and capped at four entries. The
 * getters return the live internal lists, so callers that change them change this object.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class OtherPlayerInfo : PlayerBaseInfo
{
	/// <summary>
	/// Number of EWCGCurrency members; it sizes the currency list, so each enum value cast to int
	/// is a valid index as long as the enum runs from 0 without gaps.
	/// </summary>
	public static readonly int g_ResourceTypeCount = Enum.GetValues(typeof(EWCGCurrency)).Length;

	private long _m_lPlayerExp;

	private string _m_sGuildName;

	/// <summary>
	/// Pre-filled with g_ResourceTypeCount zeros so the constructor and getResourceValue can index
	/// it directly instead of adding entries.
	/// </summary>
	private List<long> _m_lResourceCountList = new List<long>(new long[g_ResourceTypeCount]);

	private List<WCGTeamInfoDataWithConfigID> _m_lTeamConfigList = new List<WCGTeamInfoDataWithConfigID>();

	private List<WCGPlayerRankRecordData> _m_lPlayerRankRecordDataList = new List<WCGPlayerRankRecordData>();

	private List<WCGPlayerCasualRecordData> _m_lPlayerCasualRecordDataList = new List<WCGPlayerCasualRecordData>();

	private List<WCGPlayerSeasonRankData> _m_lPlayerSeasonRankDataList = new List<WCGPlayerSeasonRankData>();

	public long playerExp
	{
		get { return _m_lPlayerExp; }
	}

	public string guildName
	{
		get { return _m_sGuildName; }
	}

	public List<WCGPlayerRankRecordData> playerRankRecordDataList
	{
		get { return _m_lPlayerRankRecordDataList; }
	}

	public List<WCGPlayerCasualRecordData> playerCasualRecordDataList
	{
		get { return _m_lPlayerCasualRecordDataList; }
	}

	public List<WCGPlayerSeasonRankData> playerSeasonRankDataList
	{
		get { return _m_lPlayerSeasonRankDataList; }
	}

	public OtherPlayerInfo(ZALSALIO.p001_BasicOp.ZALSALIO_001_006_Inter_PlayerInfo _player)
	{
		_m_lUid = _player.getUid();
		_m_sPlayerName = _player.getPlayerName();
		// Besides storing the parameters, this resolves _m_tCurHead from the ICON entry.
		setPlayerParam(_player.getPlayerParams());
		_m_sGuildName = _player.getGuildName();
		_initTeamConfig(_player.getLineups());
		_initRecord(_player);
		_m_lPlayerExp = _player.getExp();

		// Zeroed so that currencies missing from the message read as 0.
		for (int i = 0; i < g_ResourceTypeCount; i++)
		{
			_m_lResourceCountList[i] = 0;
		}

		Common.ZALSALIO_Currency curr = null;
		for (int i = 0; i < _player.getCurrencys().Count; i++)
		{
			curr = _player.getCurrencys()[i];
			if (curr == null) continue;

			// getType() is used directly as the list index and must lie in
			// 0..g_ResourceTypeCount-1; a later entry with the same type overwrites an earlier
			// one.
			_m_lResourceCountList[curr.getType()] = curr.getValue();
		}
	}

	public long getResourceValue(EWCGCurrency _type)
	{
		return _m_lResourceCountList[(int)_type];
	}

	public override void setPlayerParam(List<Common.ZALSALIO_PlayerParam> currencyList)
	{
		if (_m_dPlayerParam == null)
		{
			return;
		}

		// Clearing first means entries from an earlier call do not survive; a null list leaves the
		// parameters empty.
		_m_dPlayerParam.Clear();

		if (_m_dPlayerParam != null)
		{
			if (currencyList != null)
			{
				Common.ZALSALIO_PlayerParam pp = null;
				for (int i = 0; i < currencyList.Count; i++)
				{
					pp = currencyList[i];

					if (pp == null)
					{
						continue;
					}

					_m_dPlayerParam.Add(pp.getParamIndex(), pp.getValue());
				}
			}
		}
		int param = (int)EWCGPlayerParam.ICON;
		if (_m_dPlayerParam.ContainsKey(param))
		{
			// The head is looked up in playerIconMap only when an ICON parameter is present;
			// otherwise _m_tCurHead keeps its previous value.
			_m_tCurHead = WCGSingleton<WCGRefCoreMgr>.instance.playerIconMap.getRef(_m_dPlayerParam[(int)EWCGPlayerParam.ICON]);
		}
	}

	/// <summary>
	/// Creates one WCGTeamInfoDataWithConfigID per non-null entry of the global teamConfigList, and
	/// each receives the full lineup list to pick from; a null lineup list leaves the previous team
	/// configs in place.
	/// </summary>
	private void _initTeamConfig(List<Common.ZALSALIO_PlayerCommonLineup> _dataList)
	{
		if (_dataList == null)
		{
			return;
		}

		_m_lTeamConfigList.Clear();

		WCGTeamConfigRefObj teamConfigObj = null;
		for (int i = 0; i < WCGSingleton<WCGRefCoreMgr>.instance.teamConfigList.Count; i++)
		{
			teamConfigObj = WCGSingleton<WCGRefCoreMgr>.instance.teamConfigList[i];

			if (teamConfigObj == null)
			{
				continue;
			}

			_m_lTeamConfigList.Add(new WCGTeamInfoDataWithConfigID(teamConfigObj.id, _dataList));
		}
	}

	private void _initRecord(ZALSALIO.p001_BasicOp.ZALSALIO_001_006_Inter_PlayerInfo _playerInfo)
	{
		if (_playerInfo == null)
		{
			return;
		}

		_initCasualRecord(_playerInfo.getCasualStatList());
		_initRankRecord(_playerInfo.getStatList());
		_initSeasonInfo(_playerInfo.getRankList());
	}

	private void _initCasualRecord(List<Common.ZALSALIO_CasualStatInfo> _dataList)
	{
		// Null or empty input leaves the existing list untouched rather than clearing it; the rank
		// and season lists behave the same way.
		if (_dataList == null || _dataList.Count <= 0)
		{
			return;
		}

		_m_lPlayerCasualRecordDataList.Clear();

		for (int i = 0; i < _dataList.Count; ++i)
		{
			_m_lPlayerCasualRecordDataList.Add(new WCGPlayerCasualRecordData(_dataList[i]));
		}
	}

	private void _initRankRecord(List<Common.ZALSALIO_BattleStatInfo> _dataList)
	{
		if (_dataList == null || _dataList.Count <= 0)
		{
			return;
		}

		_m_lPlayerRankRecordDataList.Clear();

		for (int i = 0; i < _dataList.Count; ++i)
		{
			_m_lPlayerRankRecordDataList.Add(new WCGPlayerRankRecordData(_dataList[i]));
		}
	}

	/// <summary>
	/// Public, so it can be called again later; each non-empty call rebuilds the list through
	/// _addSeasonRankData, which sorts and trims.
	/// </summary>
	public void _initSeasonInfo(List<Common.ZALSALIO_SeasonRankInfo> _dataList)
	{
		if (_dataList == null || _dataList.Count <= 0)
		{
			return;
		}

		_m_lPlayerSeasonRankDataList.Clear();

		for (int i = 0; i < _dataList.Count; i++)
		{
			_addSeasonRankData(new WCGPlayerSeasonRankData(_dataList[i]));
		}
	}

	private void _addSeasonRankData(WCGPlayerSeasonRankData _rankData)
	{
		if (_rankData == null)
		{
			return;
		}

		// 保证数组中的赛季ID从小到大排列（由于服务器下发的数据是按照从大到小重赛季ID来下发的，所以这里先将以小到大重新排序）
		int index = _m_lPlayerSeasonRankDataList.Count;
		// Finds the first entry with a larger season ID and inserts before it. For descending
		// input 8,7,6, each new ID lands at index 0, giving 6,7,8. If no entry is larger, index
		// stays at Count and the entry is appended.
		for (int i = 0; i < _m_lPlayerSeasonRankDataList.Count; i++)
		{
			if (_rankData.seasonId < _m_lPlayerSeasonRankDataList[i].seasonId)
			{
				index = i;
				break;
			}
			else if (_rankData.seasonId == _m_lPlayerSeasonRankDataList[i].seasonId)
			{
				// A season ID already in the list is logged and the new entry is dropped, so the
				// first one received wins.
				Debug.LogError("错误：服务端下发了重复的赛季ID");
				return;
			}
		}
		_m_lPlayerSeasonRankDataList.Insert(index, _rankData);

		// Trims from index 0, which after ascending insertion holds the smallest season ID; e.g.
		// seasons 5,6,7,8 plus 9 leave 6,7,8,9.
		while (_m_lPlayerSeasonRankDataList.Count > 4)
		{
			_m_lPlayerSeasonRankDataList.RemoveAt(0);
		}
	}

	/// <summary>
	/// Linear search that returns the first non-null entry whose battleType matches, or null when
	/// the player has no record of that type.
	/// </summary>
	public WCGPlayerRankRecordData getPlayerRankRecordData(EBattleStastic _rankType)
	{
		WCGPlayerRankRecordData data = null;
		for (int i = 0; i < _m_lPlayerRankRecordDataList.Count; i++)
		{
			data = _m_lPlayerRankRecordDataList[i];

			if (data == null)
			{
				continue;
			}

			if (data.battleType == _rankType)
			{
				return data;
			}
		}
		return null;
	}

	/// <summary>
	/// The player's lineup for race _raceId in the first team config (null when none).
	/// </summary>
	public WCGTeamMemberLineUpInfo getLineUpInfo(long _raceId)
	{
		if (_m_lTeamConfigList == null || _m_lTeamConfigList.Count == 0)
		{
			return null;
		}
		// Only the first team config is consulted, and each call builds a new
		// WCGTeamMemberLineUpInfo from toData.
		WCGBattleTeamInfo info = _m_lTeamConfigList[0].getBattleInfo(_raceId);
		return info == null ? null : new WCGTeamMemberLineUpInfo(info.toData());
	}

	/// <summary>
	/// Returns the battle info for _raceId from the first config whose TeamConfigID matches, or
	/// null when no config matches.
	/// </summary>
	public WCGBattleTeamInfo getTeamInfo(long _teamConfigID, long _raceId)
	{
		if (_m_lTeamConfigList != null)
		{
			WCGTeamInfoDataWithConfigID data = null;
			for (int i = 0; i < _m_lTeamConfigList.Count; i++)
			{
				data = _m_lTeamConfigList[i];
				if (data.TeamConfigID == _teamConfigID)
				{
					return data.getBattleInfo(_raceId);
				}
			}
		}
		return null;
	}
}
