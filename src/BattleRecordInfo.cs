/*
 * Turns one server battle record into display data: the constructor copies ids and times, wraps
 * each non-null camp as a BattleRecoredCamp, splits them into self and enemy sides, then derives
 * the result and the match type. Records sort newest-ended first through CompareTo, and leftTime
 * measures seconds from the end time to the current server time tag.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ZALSALIO.p003_NormalOp;

/// <summary>
/// 战斗记录信息
/// </summary>
public class BattleRecordInfo : IComparable<BattleRecordInfo>
{
    /// <summary>
    /// 战斗记录id
    /// </summary>
    public long id;
    /// <summary>
    /// 地图id
    /// </summary>
    public long dungeonId;
    /// <summary>
    /// 开始时间
    /// </summary>
    public DateTime beginTime;
    /// <summary>
    /// 结束时间
    /// </summary>
    public DateTime endTime;
    /// <summary>
    /// 结束时间（秒）
    /// </summary>
    public int _m_lEndTimeSec;
    /// <summary>
    /// 战斗时长
    /// </summary>
    public int battleTime;
    /// <summary>
	/// 战斗结果
	/// </summary>
    public EWCGBattleResult eResult;
    /// <summary>
    /// 战斗类型
    /// </summary>
    public EWCGLiveCompetitionType type;
    /// <summary>
    /// 自己的队伍
    /// </summary>
    public BattleRecoredCamp selfCamp;
    /// <summary>
    /// 敌方队伍
    /// </summary>
    public BattleRecoredCamp enemyCamp;

    public BattleRecordInfo(ZALSALIO_NormalBattleRecordInfo _data)
    {
        //基本信息
        id = _data.getRecordId();				//获取记录id
        dungeonId = _data.getDungeonId();		//获取地图id
        _m_lEndTimeSec = (int)_data.getEndTimeSec();					//获取记录时间
        battleTime = _data.getBattleTimeMs();		//获取战斗时间
        // End is stored in seconds and duration in milliseconds, so the end is scaled to
        // milliseconds before subtracting; e.g. end 1000 s and battle 90000 ms give a begin of
        // 910000 ms.
        long lBeginTime = (long)_m_lEndTimeSec*1000-battleTime;
        beginTime = WCGTimeUtil.FromUTC(lBeginTime);			//获取开始时间
        endTime = WCGTimeUtil.FromUTC((long)_m_lEndTimeSec*1000);			//获取结束时间

        List<BattleRecoredCamp> camps = new List<BattleRecoredCamp>(); //阵营
        ZALSALIO_NormalBattleRecordCamp camp = null;
        BattleRecoredCamp recordCamp = null;
        // Null camps are skipped and camps keeps the rest in received order; when several camps
        // are not the player's, enemyCamp ends up as the last of them.
        for (int i = 0; i < _data.getCamps().Count; ++i) //对每个阵营
        {
            camp = _data.getCamps()[i];
            if (camp == null)
            {
                continue;
            }
            recordCamp = new BattleRecoredCamp(camp);
            if (recordCamp.isSelfCamp())
            {
                selfCamp = recordCamp;
            }
            else
            {
                enemyCamp = recordCamp;
            }
            camps.Add(recordCamp);
        }
        
        //胜负
        eResult = EWCGBattleResult.LOSE;
        // An index outside the camp range gives DRAW, the player's camp winning gives WIN, and any
        // other valid index leaves LOSE; e.g. -1 gives DRAW.
        int iWinCampIndex = _data.getWinCampIndex();
        if (iWinCampIndex < 0 || iWinCampIndex >= _data.getCamps().Count)
        {
            eResult = EWCGBattleResult.DRAW;
        }
        else if (camps[iWinCampIndex].isSelfCamp() == true)
        {
            eResult = EWCGBattleResult.WIN;
        }

        // Without a self camp the constructor stops here, so type keeps its default value.
        if (selfCamp == null)
        {
            UnityEngine.Debug.LogError("战报数据有错，没有自己的camp, recordId:  " + id);
            return;
        }
        //对战类型
        if (selfCamp.opponentCount == 1)
        {
            type = EWCGLiveCompetitionType.ONE_TO_ONE;
        }
        else if (selfCamp.opponentCount == 2)
        {
            type = EWCGLiveCompetitionType.TWO_TO_TWO;
        }
    }

    /// <summary>
    /// 剩余时间
    /// </summary>
    public int leftTime
    {
        get
        {
            // Counts up from the end: the server time tag divided by 1000 minus the end second,
            // e.g. 1000500000 / 1000 - 1000000 = 500.
            return (int)(WCGFpsAndPingMgr.instance.serverTimeTag / 1000) - _m_lEndTimeSec;
        }
    }

    public override String ToString()
    {
        return String.Format("id: {0}; dungeonId:  {1}; beginTime: {2}; endTime: {3}", id, dungeonId, beginTime, endTime);
    }

    public string getUseTime()
    {
        return string.Empty;
    }

    public int CompareTo(BattleRecordInfo other)
    {
        // The operands are swapped so that later end times sort first.
        return other.endTime.CompareTo(endTime);
    }
}
