/*
 * Builds a read-only summary of the last season's settlement for display. It holds a ranking group
 * and a grades group, each with a reward name, icon and item list. The constructor reads the
 * reward ids and item lists from the pick-up reply. It looks up name and icon through ItemShowData
 * and the reset score through the grades config, and the properties only return the stored values.
 */
using UnityEngine;
using System.Collections.Generic;

//排名组对象
public class WCGSeasonResult
{
	//排名组的信息

	//上赛季赛季ID
	private int _m_iLastSeasonId;
	//上赛季排名
	private int _m_iLastRanking;
	//上赛季结算排名奖励ID
	private int _m_iRankRewardId;
	//上赛季结算排名奖励物品名字
	private string _m_sRankingRewardName;
	//上赛季结算排名奖励物品图标
	private WCGGTextureIndex _m_tiRankingRewardIcon;
	//上赛季结算排名奖励物品列表
	private List<ItemData> _m_lRankingItemList;

	//上赛季积分
	private long _m_lLastGrades;
	//上赛季结算积分奖励物品id
	private int _m_iGradesRewardId;
	//上赛季结算积分奖励物品名
	private string _m_sGradesRewardName;
	//上赛季结算积分奖励物品图标索引
	private WCGGTextureIndex _m_tiGradesRewardIcon;
	//上赛季奖励物品列表
	private List<ItemData> _m_lGradesItemList;
	//上赛季积分重制之后的新积分
	private long _m_lResetGrades;

	//构造函数
	public WCGSeasonResult(int _reasonId, int _lastRanking, long _lastGrades, ZALSALIO.p003_NormalOp.ZALSALIO_003_009_RetPickUpSeasonBalanceReward _msg)
	{
		// The parameter is named _reasonId but is stored as the season id.
		_m_iLastSeasonId = _reasonId;

		// One scratch list serves both reward lookups; it is cleared before the second lookup so
		// the ranking results do not leak into it.
		List<ItemShowData> itemData = new List<ItemShowData>();

		//上赛季名次组信息

		_m_iLastRanking = _lastRanking;
		_m_iRankRewardId = _msg.getRankRewardId();
		// Name and icon come from the first item found; if none is found, both stay at their
		// defaults.
		ItemShowData.findItemList(_m_iRankRewardId, itemData);
		if(itemData.Count > 0)
		{
			_m_sRankingRewardName = itemData[0].getItemName();
			_m_tiRankingRewardIcon = itemData[0].getTexIcon();
		}

		_m_lRankingItemList = new List<ItemData>();
		ItemData.transformItemList(_msg.getRankRewards(), _m_lRankingItemList);

		//上赛季积分组信息

		_m_lLastGrades = _lastGrades;

		// Looked up by the grade value itself. If no entry exists, an error is logged and the
		// reset score stays 0.
		WCGGradesRefObj _refObj = WCGSingleton<WCGRefCoreMgr>.instance.gradesMap.getRef(_m_lLastGrades);
		if(_refObj != null)
		{
			_m_lResetGrades = _refObj.reset_grades;
		}
		else
		{
			Debug.LogError("找不到WCGGradesRefObj数据, gradeId:  "+_m_lLastGrades);
		}

		_m_iGradesRewardId = _msg.getGradesRewardId();
		
		itemData.Clear();
		ItemShowData.findItemList(_m_iGradesRewardId, itemData);
		if(itemData.Count > 0)
		{
			_m_sGradesRewardName = itemData[0].getItemName();
			_m_tiGradesRewardIcon = itemData[0].getTexIcon();
		}
		
		_m_lGradesItemList = new List<ItemData>();
		ItemData.transformItemList(_msg.getGradesRewards(), _m_lGradesItemList);
	}

	//上赛季赛季ID
	public int lastSeasonId
	{
		get{return _m_iLastSeasonId;}
	}
	//上赛季排名
	public int lastRanking
	{
		get{return _m_iLastRanking;}
	}
	//上赛季结算排名奖励物品名字
	public string rankingRewardName
	{
		get{return _m_sRankingRewardName;}
	}
	//上赛季结算排名奖励物品图标
	public WCGGTextureIndex rankingRewardIcon
	{
		get{return _m_tiRankingRewardIcon;}
	}
	//上赛季结算排名奖励物品列表
	public List<ItemData> rankingItemList
	{
		get{return _m_lRankingItemList;}
	}

	//上赛季积分
	public long lastGrades
	{
		get{return _m_lLastGrades;}
	}
	//上赛季结算积分奖励物品名
	public string gradesRewardName
	{
		get{return _m_sGradesRewardName;}
	}
	//上赛季结算积分奖励物品图标索引
	public WCGGTextureIndex gradesRewardIcon
	{
		get{return _m_tiGradesRewardIcon;}
	}
	//上赛季奖励物品列表
	public List<ItemData> gradesItemList
	{
		get{return _m_lGradesItemList;}
	}
	//上赛季积分重制之后的新积分
	public long resetGrades
	{
		get{return _m_lResetGrades;}
	}

	//名次组是否需要显示
	public bool isNeedShowRankingReward
	{
		// Depends only on whether the reply carried ranking reward items, not on the reward id.
		get{return _m_lRankingItemList.Count > 0;}
	}
}
